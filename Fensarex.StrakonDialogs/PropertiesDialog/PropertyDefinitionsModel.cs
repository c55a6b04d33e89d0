#region File Description
//-----------------------------------------------------------------------------
//                   PropertyDefinitionsModel.cs
//
// This is the subclass of the PropertyHolderModelBase that contains the 
// information required in the model of a dialog that works with 
// PartTypeDefinitions.
//	
//-----------------------------------------------------------------------------
#endregion

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    #region Namespace Inclusions
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Fensarex.DialogsBase.PropertiesDialog;
    using Fensarex.Util;
    using Fensarex.Editor;

    #endregion
    /// <summary>
    /// This is the subclass of the PropertyHolderModelBase that contains the 
    /// information required in the model of a dialog that works with 
    /// PartTypeDefinitions.
    /// </summary>
    public class PropertyDefinitionsModel : PropertyHolderModelBase
    {
        #region Type Declerations

        /// <summary>
        /// Base shows the definitions with the Edit, Preview and Show All actions. Instance uses
        /// the base class actions and labels the instance category as instance data instead of
        /// default values.
        /// </summary>
        public enum Mode
        {
            Base = 1,
            Instance = 2
        }

        /// <summary>
        /// Decides which fields are writable in AddField. ReadOnly also forces Mode.Instance in the
        /// constructor.
        /// </summary>
        public enum ViewMode
        {
            Data = 1,
            Instance = 2,
            ReadOnly = 3
        }
        #endregion // Type Declerations

        #region Private Members

        private bool previewFlag = false;
        private bool visibleFlag = false;
        private PropertyHolder _part;
        private PropertyHolder _instance;
        private PropertyPool _propertyPool;
        private Mode _mode;
        private ViewMode _viewMode;
        private PartType _partType;
        #endregion

        #region Constructors

        /// <summary>
        /// Initialize a new PropertyDefinitionsModel.
        /// </summary>
        /// <param name="metadataProvider">Property DefaultMetadata Provider.</param>
        /// <param name="part">The Part.</param>
        /// <param name="instance">The instance properties.</param>
        /// <param name="propertyPool">Property Pool.</param>
        /// <param name="displayedLengthUnit">Unit in which lengths are displayed.</param>
        /// <param name="mode">Mode of the part properties dialog (base or instance).</param>
        /// <param name="partType">The partType - needed for correct property retrieval.</param>
        /// <param name="viewMode">Current dialog mode (data/instance/read only).</param>
        public PropertyDefinitionsModel(
            PropertyMetadataProvider metadataProvider,
            PropertyHolder part,
            PropertyHolder instance,
            PropertyPool propertyPool,
            Unit displayedLengthUnit,
            PartType partType,
            Mode mode,
            ViewMode viewMode = ViewMode.Instance)
            : base(metadataProvider)
        {
            _metadataProvider = metadataProvider;
            _part = part;
            _instance = instance;
            _partType = partType;
            // When propertyPool is null, _propertyPool stays null and GetPropertyPool returns
            // null.
            if (propertyPool != null)
            {
                _propertyPool = propertyPool;
            }
            _displayedLengthUnit = displayedLengthUnit;
            // ReadOnly view always uses Mode.Instance, so the Base actions (Edit, Preview, Show
            // All) are not offered.
            _mode = viewMode == ViewMode.ReadOnly ? Mode.Instance : mode;
            _viewMode = viewMode;


            // The fields must be assigned before Initialize, which reads _part, _instance, _mode
            // and _partType to build categories and fields.
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
            Initialize(builder);

            InitializeRootActionGroups();

            // The first OnShowPreview call turns previewFlag on. Fields of ReadOnly properties
            // therefore start enabled for editing, and the first Preview click disables them to
            // show how they will appear.
            if (_mode == Mode.Base && _viewMode == ViewMode.Data)
            {
                OnShowPreview();
            }
        }
        #endregion

        #region Overridden Methods

        /// <summary>
        /// Adds actions to the dialog's root node. In our case, the 
        /// Edit tool.
        /// </summary>
        protected override void InitializeRootActionGroups()
        {
            if (_mode == Mode.Base)
            {
                RootActionsGroup1 = new List<BasicRootActionDescriptor>();
                RootActionsGroup1.Add(
                    new RootActionDescriptorDirectcall(Imagery.IconId16X16.Edit, new Action(OnEditProperties))
                    {
                        HelpText = PropertyDefinitionsModelStrings.Edit
                    });

                RootActionsGroup1.Add(
                    new RootActionDescriptorDirectcall(Imagery.IconId16X16.ViewRefresh, new Action(OnShowPreview))
                    {
                        HelpText = PropertyDefinitionsModelStrings.Preview
                    });
                RootActionsGroup1.Add(
                    new RootActionDescriptorDirectcall(Imagery.IconId16X16.SortName, new Action(OnShowAll))
                    {
                        HelpText = PropertyDefinitionsModelStrings.ShowAll
                    });

                RootActionsGroup2 = StandardRightGroup(RightGroupType.Search, null);
            }
            else
            {
                base.InitializeRootActionGroups();
            }
        }
        #endregion


        /// <summary>
        /// OnEditProperties
        /// </summary>
        public event Action ShowPropertyDefinitions;

        /// <summary>
        /// Fired when the Edit Button is clicked.
        /// </summary>
        protected void OnEditProperties()
        {
            if (ShowPropertyDefinitions != null)
            {
                ShowPropertyDefinitions();
            }
        }

        /// <summary>
        /// Fired when the Preview button is clicked.
        /// </summary>
        private void OnShowPreview()
        {
            // Each call toggles between definition editing (flag on) and preview (flag off).
            if (!previewFlag)
            {
                previewFlag = true;
            }
            else
            {
                previewFlag = false;
            }
            List<Property> propertyValues = _part.GetProperties().GetProperties();

            // set any read only respected to their visibility flag.
            foreach (PropertiesField field in GetFields())
            {
                bool found = false;
                foreach (Property v in propertyValues)
                {
                    // Fields are matched to properties by display name against the field label. A
                    // WriteOnly property here is treated as no match, so the instance list is
                    // searched instead.
                    if (_metadataProvider.GetDisplayName(v) == field.Label && v.GetAccess() != PropertyAccess.WriteOnly)
                    {
                        if (v.GetAccess() == PropertyAccess.ReadOnly && previewFlag == false)
                        {
                            field.Enabled = false;
                        }
                        else
                        {
                            field.Enabled = true;
                        }
                        found = true;
                        break;
                    }
                }

                if (!found && _instance != null)
                {
                    List<Property> instanceValues = _instance.GetProperties().GetProperties();

                    foreach (Property v in instanceValues)
                    {
                        if (_metadataProvider.GetDisplayName(v) == field.Label)
                        {
                            // A matched WriteOnly instance property leaves the field's Enabled
                            // state as it is.
                            if (v.GetAccess() == PropertyAccess.WriteOnly) // not shown readonly here otherwise mandatory properties will be readonly (e.g. MaterialType in Universal Bip )
                            {
                                break;
                            }
                            if (v.GetAccess() == PropertyAccess.ReadOnly && previewFlag == false)
                            {
                                field.Enabled = false;
                            }
                            else
                            {
                                field.Enabled = true;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Shows all the properties in the property lists, visible or not.
        /// </summary>
        private void OnShowAll()
        {
            // Each call toggles between showing every field (flag on) and restoring each
            // property's own IsVisible state (flag off).
            if (!visibleFlag)
            {
                visibleFlag = true;
            }
            else
            {
                visibleFlag = false;
            }
            List<Property> propertyValues = _part.GetProperties().GetProperties();
            foreach (PropertiesField field in GetFields())
            {
                bool found = false;
                foreach (Property v in propertyValues)
                {
                    if (_metadataProvider.GetDisplayName(v) == field.Label)
                    {
                        if (v.IsVisible() == false && visibleFlag == false)
                        {
                            field.Visible = false;
                        }
                        else
                        {
                            field.Visible = true;
                        }
                        found = true;
                        break;
                    }
                }

                if (!found && _instance != null)
                {
                    propertyValues = _instance.GetProperties().GetProperties();

                    foreach (Property v in propertyValues)
                    {
                        if (_metadataProvider.GetDisplayName(v) == field.Label)
                        {
                            if (v.IsVisible() == false && visibleFlag == false)
                            {
                                field.Visible = false;
                            }
                            else
                            {
                                field.Visible = true;
                            }
                            break;
                        }
                    }
                }
            }
        }


        #region Initialization

        /// <summary>
        /// Initializes the model.
        /// </summary>
        /// <param name="builder">The Model Builder.</param>
        private void Initialize(StrakonPropertiesModelBuilder builder)
        {
            foreach (string category in GetCategories())
            {
                // GeneralData and FlexData fields come from _part. Every other category is filled
                // from _instance.
                PropertyHolder holder = ((category == PropertyDefinitionsModelStrings.GeneralData) || (category == PropertyDefinitionsModelStrings.FlexData)) ? _part : _instance;
                builder.RootCategory(category, "");
                foreach (string propertySet in GetPropertySetNames(category).ToArray())
                {
                    // An empty property set name puts the properties directly under the root
                    // category, without a subcategory.
                    if (propertySet != string.Empty) builder.SubCategory(propertySet, null);
                    foreach (Property property in GetProperties(category, propertySet))
                    {
                        AddField(property, holder, builder);
                    }
                    if (propertySet != string.Empty) builder.CloseSubCategory();
                }

            }
        }

        /// <summary>
        /// Adds a field to the model and wires up some value followers for
        /// units.
        /// </summary>
        /// <param name="property">The Property.</param>
        /// <param name="holder">The PropertyHolder the property belongs to.</param>
        /// <param name="builder">The StrakonPropertiesModelBuilder.</param>
        private void AddField(Property property, PropertyHolder holder, StrakonPropertiesModelBuilder builder)
        {
            // In Instance view only ReadWrite properties are editable. Data view also allows
            // ReadOnly ones so their definitions can be changed. ReadOnly view allows none.
            bool isWriteable = (property.GetAccess() == PropertyAccess.ReadWrite);
            if (_viewMode == ViewMode.Data)
            {
                isWriteable = (property.GetAccess() != PropertyAccess.WriteOnly);
            }
            if (_viewMode == ViewMode.ReadOnly)
            {
                isWriteable = false;
            }

            var field = base.AddField(property, builder, isWriteable);
            {
                // The tag links the field to its property and its owning holder.
                if( field != null) field.Tag = new Tuple<Property, PropertyHolder>( property, holder );
            }

            // Fields start with the property's own visibility; OnShowAll can override this.
            field.Visible = property.IsVisible();
        }
        #endregion

        #region Data Retrieval

        /// <summary>
        /// Get all the properties associated with a specific category.
        /// </summary>
        /// <param name="category">The category.</param>
        /// <returns>A list of properties defined by the given category.</returns>
        public IEnumerable< Property > GetProperties( string category )
        {
            // Uses the same category-to-holder routing as Initialize. Other categories require
            // _instance to be non-null.
            if (category == PropertyDefinitionsModelStrings.GeneralData || category == PropertyDefinitionsModelStrings.FlexData)
            {
                return _part.GetProperties().GetProperties();
            }
            else
            {
                return _instance.GetProperties().GetProperties();
            }
        }

        public IEnumerable<Property> GetProperties(string category, string propertySet)
        {
            if (category == PropertyDefinitionsModelStrings.GeneralData || category == PropertyDefinitionsModelStrings.FlexData)
            {
                return _part.GetProperties().GetProperties().Where(p => p.GetPropertySetName(_metadataProvider, _partType) == propertySet);
            }
            else
            {
                return _instance.GetProperties().GetProperties().Where(p => p.GetPropertySetName(_metadataProvider, _partType) == propertySet);
            }
        }

        /// <summary>
        /// Returns each distinct property set name once, in order of first occurrence. For example,
        /// A, B, A, C gives A, B, C.
        /// </summary>
        public string[] GetPropertySetNames( string category )
        {
            List< Property > propertyValues = null;
            if( ( category == PropertyDefinitionsModelStrings.GeneralData )
             || ( category == PropertyDefinitionsModelStrings.FlexData ) )
            {
                propertyValues = _part.GetProperties().GetProperties();
            }
            else
            {
                propertyValues = _instance.GetProperties().GetProperties();
            }

            if( propertyValues == null )
            {
                return null;
            }

            return propertyValues.Select( p => p.GetPropertySetName( _metadataProvider, _partType ) ).Distinct().ToArray();
        }

        /// <summary>
        /// Gets the categories for the model.
        /// </summary>
        /// <returns>A list of categories</returns>
        private IEnumerable<string> GetCategories()
        {
            // With instance data there are two categories: FlexData plus either InstanceData
            // (Instance mode) or InstanceDataDefault (Base mode). Without instance data
            // GeneralData is the only category, so _instance is never read.
            List<string> retval = new List<string>();
            if (_instance != null)
            {
                retval.Add(PropertyDefinitionsModelStrings.FlexData);
                
                if (_mode != Mode.Base)
                {
                    retval.Add(PropertyDefinitionsModelStrings.InstanceData);
                } else {
                    retval.Add(PropertyDefinitionsModelStrings.InstanceDataDefault);
                }
            }
            else
            {
                retval.Add(PropertyDefinitionsModelStrings.GeneralData);
            }
            return retval;

        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the PropertyMetadataProvider of the model
        /// </summary>
        /// <returns> The PropertyMetadataProvider</returns>
        public PropertyMetadataProvider GetMetadataProvider()
        {
            return _metadataProvider;
        }

        /// <summary>
        /// Gets the Data of the model.
        /// </summary>
        public PropertyHolder GetData()
        {
            return _part;
        }

        public PropertyHolder GetInstanceData()
        {
            return _instance;
        }

        /// <summary>
        /// Gets the Property Pool of the model.
        /// </summary>
        /// <returns> The Property Pool.</returns>
        public PropertyPool GetPropertyPool()
        {
            return _propertyPool;
        }

        /// <summary>
        /// Creates a Part Properties Dialog.
        /// </summary>
        /// <param name="metadataProvider">Property DefaultMetadata Provider.</param>
        /// <param name="propertiesList">The Properties present on the PartType / part.</param>
        /// <param name="instancePropertyDefinitions">The instance properties.</param>
        /// <param name="displayedLengthUnit">The unit to use when displayed Length.</param>
        /// <param name="partType">The PartType to obtain relevant properties.</param>
        /// <param name="dataType">The kind of data shown, used for the caption.</param>
        /// <param name="readOnlyMode">Readonly mode.</param>
        /// <param name="mode">Current dialog mode (data/instance/read only).</param>
        public static bool ShowDialog( 
            PropertyMetadataProvider metadataProvider, 
            ref PropertyHolder propertiesList, 
            ref PropertyHolder instancePropertyDefinitions,
            Unit displayedLengthUnit, 
            PartType partType, 
            DataType dataType,
            bool readOnlyMode,
            ViewMode mode = ViewMode.Instance
            )
        {
            // readOnlyMode overrides the requested view.
            if (readOnlyMode)
            {
                mode = ViewMode.ReadOnly;
            }
            // Shown in Mode.Instance with no property pool, so the Base actions are not offered.
            PropertyDefinitionsModel model = new PropertyDefinitionsModel(
                metadataProvider,
                propertiesList,
                instancePropertyDefinitions,
                null,
                displayedLengthUnit,
                partType,
                Mode.Instance,
                mode);

            string dialogCaption = "";
            // DataType values without a case here leave the caption empty.
            switch (dataType)
            {
                case DataType.Part:
                    {
                        
                        dialogCaption = PropertyDefinitionsModelStrings.Data;
                        
                        break;
                    }
                case DataType.ObjectMetaData:
                    {
                        dialogCaption = PropertyDefinitionsModelStrings.ObjectData;
                        break;
                    }
                case DataType.Bip:
                    {
                        // define caption for bip dialogs
                        dialogCaption = PropertyDefinitionsModelStrings.BipData;
                        break;
                    }
            }

            // Only the Instance view uses the data caption and the main help topic. Any other view
            // is labelled Preview and uses the preview help topic.
            string caption = (mode == ViewMode.Instance) ? dialogCaption : PropertyDefinitionsModelStrings.Preview;
            string helpTopicId = (mode == ViewMode.Instance) ? "PropertyDefinitionSettings" : "PropertyDefinitionSettingsPreview";

            DialogResult r = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, caption, helpTopicId, false); 
            if (r == DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// A value the user entered goes into the property of its field; OK hands it to the property's holder.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            base.UpdateModel(updateReason);
            foreach (var field in GetFields().Where(f => f.ChangeKind.HasFlag(ChangeKinds.UserInput) && f.Tag != null))
            {
                var tag = (Tuple<Property, PropertyHolder>)field.Tag;
                SetProperty(field, tag.Item1, tag.Item2);
            }
        }
    }
}
