#region File Description
//-----------------------------------------------------------------------------
//                  PropertyDefinitionsModelContainer.cs
//
// Creates the PropertyDefinitionsModel and the dialog that shows it, and 
// rebuilds the model after the property definitions have been edited.
//
//-----------------------------------------------------------------------------
#endregion


using System.Collections.Generic;
using System.Linq;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    #region Namespace Inclusions
    using System;
    using System.Windows.Forms;
    using Fensarex.DialogsBase.PropertiesDialog;
    using Fensarex.Editor;
    using Fensarex.Util;
    #endregion

    /// <summary>
    /// Creates the PropertyDefinitionsModel and the dialog that works with 
    /// PartTypeDefinitions.
    /// </summary>
    public class PropertyDefinitionsModelContainer
    {
        #region Private Members

        /// <summary>
        /// The dialog created by ShowDialog. ShowEdit reads its current Model and swaps in a
        /// rebuilt one, so it must be assigned before the Edit action can fire.
        /// </summary>
        private PropertiesDialog _dialog;
        /// <summary>
        /// The unit, data type and part type are kept so that ShowEdit can open the definitions
        /// editor and rebuild the model with the same settings.
        /// </summary>
        private Unit _displayLengthUnit;
        private DataType _dataType;
        private PartType _entityPartType;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public PropertyDefinitionsModelContainer( )
        {
        }

        #endregion
        #region Public Methods
        /// <summary>
        /// Shows a modal dialog whose model runs in Base mode and returns true only when the user
        /// presses OK. On OK, it writes the part holder back through propertiesList and adds to
        /// propertyPool every Data-kind property, from the part and the instance holders, that the
        /// pool has no equal entry for.
        /// </summary>
        public static bool ShowDialog( PropertyMetadataProvider metadataProvider,
            ref PropertyHolder propertiesList,
            ref PropertyHolder instancePropertyDefinitions,
            ref PropertyPool propertyPool,
            Unit displayedLengthUnit, 
            PartType entityPartType,
            DataType dataType, 
            bool readOnlyMode
            )
        {
            PropertyDefinitionsModelContainer modelContainer = new PropertyDefinitionsModelContainer( );
            modelContainer._displayLengthUnit = displayedLengthUnit;
            modelContainer._dataType = dataType;
            modelContainer._entityPartType = entityPartType;
            // In read-only mode the model's constructor turns Mode.Base into Mode.Instance. The
            // dialog then gets the base root actions instead of the Edit, Preview and Show All
            // buttons. In Data view the constructor toggles the preview once.
            PropertyDefinitionsModel.ViewMode mod = readOnlyMode
                ? PropertyDefinitionsModel.ViewMode.ReadOnly
                : PropertyDefinitionsModel.ViewMode.Data;
            PropertyDefinitionsModel model = new PropertyDefinitionsModel(
                metadataProvider,
                propertiesList,
                instancePropertyDefinitions,
                propertyPool,
                displayedLengthUnit, 
                entityPartType, 
                PropertyDefinitionsModel.Mode.Base,
                mod
                );

            // The caption stays empty for any DataType not handled below.
            string dialogCaption = "";
            switch (dataType)
            {
                case DataType.Part:
                    {
                        dialogCaption = PropertyDefinitionsModelStrings.PropertyDefinitionSettings;
                        break;
                    }
                case DataType.Bip:
                    {
                        dialogCaption = PropertyDefinitionsModelStrings.BipTypeData;
                        break;
                    }
                case DataType.ObjectMetaData:
                    {
                        // define caption for StrakonObject metadata dialogs
                        dialogCaption = PropertyDefinitionsModelStrings.ObjectPropertyDefinitionSettings;
                        break;
                    }
                case DataType.ObjectData:
                    {
                        dialogCaption = PropertyDefinitionsModelStrings.ObjectMultiData;
                        break;
                    }
                case DataType.PartData:
                    {
                        dialogCaption = PropertyDefinitionsModelStrings.PartMultiData;
                        break;
                    }
            }

            modelContainer._dialog = StrakonPropertiesDialog.CreateDialog(
                PropertiesDialogStyle.Pure,
                model,
                dialogCaption,
                "PropertyDefinitionSettings");

            // Edit is only wired up when the dialog can be edited. In read-only mode the Edit
            // button is not created in any case, because the model runs in Instance mode.
            if (!readOnlyMode)
            {
                model.ShowPropertyDefinitions += modelContainer.ShowEdit;
            }

            // While this call blocks, ShowEdit may replace _dialog.Model, possibly several times.
            DialogResult r = modelContainer._dialog.ShowDialog();
            if (r == DialogResult.OK)
            {

                // The result is read from the dialog's current Model rather than the local model,
                // because ShowEdit may have installed a newer one.
                propertiesList = (modelContainer._dialog.Model as PropertyDefinitionsModel).GetData();

                // The pool is only extended when a property named PartTypeDescription exists and
                // is a PropertyFor<PartType>. Otherwise partTypeProperty stays null and both loops
                // below add nothing.
                List<Property> properties = propertiesList.GetProperties().GetProperties();
                PropertyFor<PartType> partTypeProperty = null;
                foreach (Property p in properties)
                {
                    if (p.GetName() == "PartTypeDescription")
                    {
                        partTypeProperty = p as PropertyFor<PartType>;
                        break;
                    }
                }

                foreach (Property property in properties)
                {
                    if (property.GetKind() == PropertyKind.Data && partTypeProperty != null)
                    {
                        if (!PoolContains(propertyPool, property))
                        {
                            propertyPool.AddPropertyEntry(property);
                        }
                    }
                }

                // The instance holder is optional. When it is null, only the part's properties are
                // considered for the pool.
                if (instancePropertyDefinitions != null)
                {
                    properties = instancePropertyDefinitions.GetProperties().GetProperties();

                    foreach (Property property in properties)
                    {
                        if (property.GetKind() == PropertyKind.Data && partTypeProperty != null)
                        {
                            if (!PoolContains(propertyPool, property))
                            {
                                propertyPool.AddPropertyEntry(property);
                            }
                        }
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Two properties match when their name and unit are equal and their default values are
        /// equal after sorting, so order is ignored but repeats count. For example, {2, 1} matches
        /// {1, 2}, while {1, 1, 2} does not match {1, 2}.
        /// </summary>
        private static bool PropertiesAreEqual<T>(PropertyFor<T> p1, PropertyFor<T> p2)
        {
            if (p1.GetName() == p2.GetName() && p1.GetUnit() == p2.GetUnit())
            {
                return p1.GetDefaultValues().OrderBy(t => t).SequenceEqual(p2.GetDefaultValues().OrderBy(t => t));
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Only pool entries of exactly the same runtime type are compared. The comparison is
        /// dispatched to one of six value types, and an entry whose type is not among them never
        /// matches, so the caller would add that property.
        /// </summary>
        private static bool PoolContains(PropertyPool pool, Property prop)
        {
            Type propType = prop.GetType();
            foreach (Property poolEntry in pool.GetPropertyEntries())
            {
                Type poolPropType = poolEntry.GetType();
                if (propType == poolPropType)
                {
                    if (poolEntry is PropertyFor<bool>
                        && PropertiesAreEqual<bool>(poolEntry as PropertyFor<bool>, prop as PropertyFor<bool>))
                    {
                        return true;
                    }
                    else if (poolEntry is PropertyFor<int>
                        && PropertiesAreEqual<int>(poolEntry as PropertyFor<int>, prop as PropertyFor<int>))
                    {
                        return true;
                    }
                    else if (poolEntry is PropertyFor<double>
                        && PropertiesAreEqual<double>(poolEntry as PropertyFor<double>, prop as PropertyFor<double>))
                    {
                        return true;
                    }
                    else if (poolEntry is PropertyFor<string>
                        && PropertiesAreEqual<string>(poolEntry as PropertyFor<string>, prop as PropertyFor<string>))
                    {
                        return true;
                    }
                    else if (poolEntry is PropertyFor<DateTime>
                        && PropertiesAreEqual<DateTime>(poolEntry as PropertyFor<DateTime>, prop as PropertyFor<DateTime>))
                    {
                        return true;
                    }
                    else if (poolEntry is PropertyFor<PartType>
                        && PropertiesAreEqual<PartType>(poolEntry as PropertyFor<PartType>, prop as PropertyFor<PartType>))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Copies the edited list into the holder and then drops what the list no longer names. A
        /// WriteOnly property without an expression is not written, but its name is still recorded,
        /// so an existing copy in the holder is kept rather than removed.
        /// </summary>
        private void SetProperties( ref PropertyHolder holder, PropertyContainer propertiesList )
        {
            List<string> names = new List<string>();

            // First pass: every listed name is remembered, and each property is written unless it
            // is WriteOnly with an empty expression.
            foreach (Property property in propertiesList.GetProperties())
            {
                if (property.GetAccess() != PropertyAccess.WriteOnly
                    || !string.IsNullOrEmpty(property.GetExpression()))
                {
                    holder.SetProperty(property);
                }
                names.Add(property.GetName());
            }

            // Second pass: any holder property whose name is absent from the edited list is
            // removed, so deletions made in the editor take effect.
            foreach (Property property in holder.GetProperties().GetProperties())
            {
                 if (!names.Contains(property.GetName()))
                 {
                     holder.RemoveProperty(property);
                 }
            }
        }
        /// <summary>
        /// Handler for the model's ShowPropertyDefinitions event. It takes the data from the
        /// current model and lets the user edit the definitions. It then applies the results to the
        /// same holder objects and installs a freshly built model in the open dialog.
        /// </summary>
        private void ShowEdit()
        {
            PropertyMetadataProvider metadataProvider = (_dialog.Model as PropertyDefinitionsModel).GetMetadataProvider();
            PropertyHolder part = (_dialog.Model as PropertyDefinitionsModel ).GetData();
            PropertyHolder instance = (_dialog.Model as PropertyDefinitionsModel ).GetInstanceData();
            PropertyPool pool = (_dialog.Model as PropertyDefinitionsModel ).GetPropertyPool();
            PropertyContainer partPropertyList = part.GetProperties( );
            // The instance container is null when the model has no instance holder, and the editor
            // receives it that way.
            PropertyContainer instancePropertyList = ( instance == null ) ? null : instance.GetProperties( );

            // The editor receives the containers by ref and may replace them. The results are
            // applied to the holders in the next steps.
            PropertiesDefinitionDialog.ShowPropertiesDefinitionDialog( metadataProvider, ref partPropertyList, ref instancePropertyList, pool, _dataType );
            SetProperties( ref part, partPropertyList );
            if( instance != null )
            {
                SetProperties( ref instance, instancePropertyList );
            }


            // A new model is needed because fields are only created in the constructor. Rebuilding
            // lets added or removed definitions show up. It is always built in Data view, since
            // this handler is only attached when the dialog can be edited.
            PartType partType = _entityPartType;
            PropertyDefinitionsModel model = new PropertyDefinitionsModel( 
                    metadataProvider, part, instance,
                    pool, _displayLengthUnit,
                    partType,
                    PropertyDefinitionsModel.Mode.Base,  PropertyDefinitionsModel.ViewMode.Data );

            // The subscription must be renewed on the new model, or the Edit button would stop
            // working after the first edit.
            model.ShowPropertyDefinitions += this.ShowEdit;
            _dialog.Model = model;
        }
        #endregion
    }
}
