using Fensarex.Imagery;

namespace Fensarex.DialogsBase.PropertiesDialog
{
    /// <summary>
    /// A number field with a button to measure the value in the drawing; IconId is the icon of
    /// that button.
    /// </summary>
    public class MeasurementField : NumberField
    {
        public MeasurementField(PropertiesCategory category, string label, string help)
            : base(category, label, help)
        {
            IconId = IconId.EditPage;
        }

        public IconId IconId { get; set; }

        public MeasurementField WithIconId(IconId iconId)
        {
            IconId = iconId;
            return this;
        }
    }
}
