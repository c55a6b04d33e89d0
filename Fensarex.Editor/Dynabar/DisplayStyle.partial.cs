/*
 * Chooses what a control shows; ImageAndText 3 equals Text 1 plus Image 2.
 */
namespace Fensarex.Editor.Dynabar {
    public enum DisplayStyle {
        None = 0,
        Text = 1,
        Image = 2,
        ImageAndText = 3,
    }
}
