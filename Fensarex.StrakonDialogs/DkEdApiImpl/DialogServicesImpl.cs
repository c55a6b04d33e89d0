/*
 * Provides the DkEdApi Services implementation that opens this assembly's dialogs for export
 * filters, user property definitions and property set definitions; Initialize installs it by
 * passing a static instance to Services.setInstance.
 */
using System.Windows.Forms;
using DkEdApi;
using DkPropApi;


namespace Fensarex.StrakonDialogs.DkEdApiImpl
{
    public class DialogServicesImpl : Services
    {
        public override bool showExportFilterDialog(PropertyExportFilterRegistry exportFilterRegistry,
                                                    UserPropertyRegistry userPropertyRegistry)
        {
            ExportFilterDialog.ShowDialog(exportFilterRegistry, userPropertyRegistry);
            // Returns false whatever the user does in the dialog, because the dialog's own result
            // is not used.
            return false;
        }

        public override bool showPropertiesPropertySetDefinitionDialog(string name,
                                                                       UserPropertyRegistry registry,
                                                                       PropertySetDefinition propertySet)
        {
            // No dialog is shown here; callers always get false.
            return false;
        }

        public override bool showUserPropertyDefinitionsDialog(string displayName, UserPropertyRegistry registry)
        {
            return UserPropertyDefinitionsDialog.ShowDialog(displayName, registry);
        }

        public override bool showPropertySetDefinitionDialog(PropertySetId psetId,
                                                             string psetDisplayName,
                                                             UserPropertyRegistry registry)
        {
            // The lookup by id compares case-sensitively; if nothing is found, the &&
            // short-circuits, the dialog is never opened, and false is returned.
            PropertySetDefinition psetDef = registry.findPropertySetDefinition(psetId, CompareCaseInsensitive.No);
            return psetDef != null && PropertySetSpecificationDialog.ShowDialog(registry, psetDef);
        }

        private static DialogServicesImpl _instance = new DialogServicesImpl();

        public static void Initialize()
        {
            Services.setInstance(_instance);
        }
    }
}
