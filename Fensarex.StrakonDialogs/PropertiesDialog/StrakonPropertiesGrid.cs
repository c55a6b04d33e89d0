/*
 * A grid that adds Strakon-specific field handlers to the base properties grid. The static table
 * maps six field types to new handler instances on every call. The register method copies that
 * table into any grid, and the constructor applies it to the grid itself.
 */
using System;
using System.Collections.Generic;
using Fensarex.DialogsBase.PropertiesDialog;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    class StrakonPropertiesGrid : PropertiesGrid
    {
        public StrakonPropertiesGrid()
        {
            RegisterAdditionalFieldHandlers(this);
        }

        public static IDictionary<Type, PropertiesFieldHandler> GetAdditionalFieldHandlers()
        {
            // StrakonLayerField and ParttypeDescriptionField share one handler kind, but each gets
            // its own instance.
            return (new Dictionary<Type, PropertiesFieldHandler>
                {
                    { typeof (StrakonPenField), new StrakonPenFieldHandler() },                  
                    { typeof (StrakonLineTypeField), new StrakonLineTypeFieldHandler() },
                    { typeof (StrakonColorField), new StrakonColorFieldHandler() },
                    { typeof (MeasurementField), new StrakonMeasurementFieldHandler() },
                    { typeof (StrakonLayerField), new TypedFieldWithFavoritesAndActionsHandler<int>() }, 
                    { typeof (ParttypeDescriptionField), new TypedFieldWithFavoritesAndActionsHandler<int>() }
                }
                );
        }

        public static void RegisterAdditionalFieldHandlers(PropertiesGrid propertiesGrid)
        {
            // A new dictionary is built for this call, and each pair is passed to
            // RegisterFieldHandler one at a time.
            foreach (KeyValuePair<Type, PropertiesFieldHandler> kvph in GetAdditionalFieldHandlers())
            {
                propertiesGrid.RegisterFieldHandler(kvph.Key, kvph.Value);
            }
        }
    }

}
