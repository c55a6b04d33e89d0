/*
 * Event arguments that carry a layer-admin action key. The base admin key is fixed to NotDefined
 * with a zero second value.
 */
namespace Fensarex.StrakonDialogs.Admin {
    public class LayerAdminControlActionEventArgs : AdminControlActionEventArgs {
        public LayerAdminControlActionKeys LayerAdminActionKey { get; private set; }
        public LayerAdminControlActionEventArgs(LayerAdminControlActionKeys layerAdminActionKey)
            : base(AdminControlActionKeys.NotDefined, 0) {
            LayerAdminActionKey = layerAdminActionKey;
        }

    }
}
