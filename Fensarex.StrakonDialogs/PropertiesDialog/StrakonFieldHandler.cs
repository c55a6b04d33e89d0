/*
 * Field handlers that turn Strakon pen, line type, color and measurement fields into
 * SmartPropertyGrid rows. The pen, line type and color handlers each rebuild a one-image ImageList
 * in UpdateProperty: a color swatch for the pen's color, a picture of the line type, or a swatch
 * of the stored BGR color. They set that image on the grid value before handing the rest of the
 * update to the base handler. The color and measurement handlers create their own managed grid
 * properties with registered feels. The measurement handler reacts to the row's button by asking
 * Strakon for an element length and writing it back into the field.
 */
using System.Drawing;
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.DialogsBase;
using Fensarex.Imagery;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.Util;
using VisualHint.SmartPropertyGrid;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    // =========================================================================
    // Field handlers (manage grid representation of the fields)
    // =========================================================================
    public class StrakonPenFieldHandler : TypedFieldWithFavoritesAndActionsHandler<int>
    {
        /// <summary>
        /// Swatch size, assigned both to the grid value's ImageSize and to the ImageList, so the
        /// two always match.
        /// </summary>
        private static readonly Size ImageSize = new Size( 18, 13 );

        public override void UpdateProperty( PropertiesField field, PropertyEnumerator propEnum )
        {
            StrakonPenField myField = (StrakonPenField)field;
            propEnum.Property.Value.ImageSize = ImageSize;
            // Pen numbers of zero or below are replaced by 1 and written back into the field
            // itself, so showing the row turns a stored 0 or -3 into pen 1.
            myField.Value = myField.Value > 0 ? myField.Value : 1;
            // A new ImageList is built on every update rather than reused.
            propEnum.Property.Value.ImageList = CreateImageForPenColor( myField.Value );
            // ImageIndex is only touched when the list really holds an image.
            if (propEnum.Property.Value.ImageList != null && propEnum.Property.Value.ImageList.Images.Count > 0)
                propEnum.Property.Value.ImageIndex = 0;
            base.UpdateProperty( field, propEnum );
        }

        /// <summary> Setzt Image für die Stiftfarbe </summary>
        private static ImageList CreateImageForPenColor( int penNumber )
        {
            // The pen's red, green and blue parts come from Strakon and become the swatch color.
            Strakon.GetColorOfPen( penNumber, out var red, out var green, out var blue );
            ImageList list = new ImageList()
            {
                ImageSize = ImageSize,
                ColorDepth = ColorDepth.Depth32Bit
            };
            Bitmap bitmap = PropertiesField.CreateColorBitmap( Color.FromArgb( red, green, blue ), ImageSize );
            list.Images.Add( bitmap );
            return list;
        }
    }

    public class StrakonLineTypeFieldHandler : TypedFieldWithFavoritesAndActionsHandler<int>
    {
        /// <summary>
        /// Width 128 leaves room for the line pattern; it matches the ImageSize declared in
        /// StrakonLineTypeField.
        /// </summary>
        private static readonly Size ImageSize = new Size( 128, 13 );

        public override void UpdateProperty( PropertiesField field, PropertyEnumerator propEnum )
        {
            StrakonLineTypeField myField = (StrakonLineTypeField)field;
            propEnum.Property.Value.ImageSize = ImageSize;
            // Same clamp as for pens: line type 0 or below is stored back as 1 before its picture
            // is fetched.
            myField.Value = myField.Value > 0 ? myField.Value : 1;
            propEnum.Property.Value.ImageList = CreateImageForLineType( myField.Value );
            if (propEnum.Property.Value.ImageList != null && propEnum.Property.Value.ImageList.Images.Count > 0)
                propEnum.Property.Value.ImageIndex = 0;
            base.UpdateProperty( field, propEnum );
        }

        /// <summary> Setzt Image für den Linienstil </summary>
        private static ImageList CreateImageForLineType( int lineType )
        {
            ImageList list = new ImageList
            {
                ImageSize = ImageSize,
                ColorDepth = ColorDepth.Depth32Bit
            };
            var linetypeImage = StrakonLinetypeImages.GetLinetypeImage( lineType );
            Bitmap bitmap = linetypeImage;
            list.Images.Add( bitmap );
            return list;
        }
    }

    public class StrakonColorFieldHandler : ActionFieldHandler
    {
        private static readonly Size ImageSize = new Size( 13, 13 );

        public override PropertyEnumerator CreateProperty( PropertiesField field, PropertyEnumerator categoryEnum )
        {
            // anstatt die Sonderbehandlung in globalen EditorOpeningEventhandler von PropertyGrid zu machen,
            // erzeugen wir die CustomFeels selber

            PropertyEnumerator newProp = Grid.AppendManagedProperty( categoryEnum, Grid.GetNextPropertyId(),
                string.Empty,
                typeof( int ), // int = in Backing Field wird die Intvalue des Color-Enums gelegt (colBgr von StrakonInterfaces.DrawingData.Serializable)
                0,
                string.Empty );
            // The "fensarexAction" feel is assigned here instead of in the grid's global
            // editor-opening handler; the cast yields null if the registered feel is of another
            // type.
            newProp.Property.Feel = Grid.GetRegisteredFeel( "fensarexAction" ); //siehe auch EditorOpeningHandling
            SubscribeIfNeeded( newProp.Property.Feel as Fensarex.DialogsBase.Controls.PropertyActionFeel );
            return newProp;
        }

        public override void UpdateProperty( PropertiesField field, PropertyEnumerator propEnum )
        {
            StrakonColorField myField = (StrakonColorField)field;
            // Bildchen aktualisieren
            int fromColor = myField.Enabled ? myField.Value : StrakonColor.BgrFromColor( Color.FromKnownColor( KnownColor.Gray ) );
            propEnum.Property.Value.ImageSize = ImageSize;
            propEnum.Property.Value.ImageList = CreateImageForColor( fromColor );
            if (propEnum.Property.Value.ImageList != null && propEnum.Property.Value.ImageList.Images.Count > 0)
                propEnum.Property.Value.ImageIndex = 0;
            base.UpdateProperty( field, propEnum );
            // Um die Schrift im falschen Farbfeld gut sichtbar zu machen und auch kleine Bildchen darzustellen:
            propEnum.Property.Value.ForeColor = Color.White;
            propEnum.Property.Value.DisabledForeColor = Color.White;
        }

        /// <summary> Setzt Image für die Farbe </summary>
        private static ImageList CreateImageForColor( int colorNumber )
        {
            ImageList list = new ImageList()
            {
                ImageSize = ImageSize,
                ColorDepth = ColorDepth.Depth32Bit
            };
            // colorNumber is a BGR integer, turned back into a Color before the swatch is drawn.
            Bitmap bitmap = PropertiesField.CreateColorBitmap( StrakonColor.ColorFromBgr( colorNumber ), ImageSize );
            list.Images.Add( bitmap );
            return list;
        }

    }

    public class StrakonMeasurementFieldHandler : PropertiesFieldHandler
    {
        public override PropertyEnumerator CreateProperty( PropertiesField field, PropertyEnumerator categoryEnum )
        {
            // anstatt die Sonderbehandlung in globalen EditorOpeningEventhandler von PropertyGrid zu machen,
            // erzeugen wir die CustomFeels selber

            PropertyEnumerator newProp = Grid.AppendManagedProperty( categoryEnum, Grid.GetNextPropertyId(),
                string.Empty,
                typeof( double ), // Double = in Backing Field wird die Double-Value geschrieben
                0d,
                string.Empty );
            // With this feel the row gets an edit button whose click arrives in
            // OnPropertyButtonClicked.
            newProp.Property.Feel = Grid.GetRegisteredFeel( "fensarexEditButton" );
            return newProp;
        }

        public override void OnPropertyButtonClicked( PropertiesField field, PropertyButtonClickedEventArgs e )
        {
            base.OnPropertyButtonClicked( field, e );
            double unitFactor;
            double length = 1;
            bool success = true;
            // The Strakon pick runs inside this using block, so the input switch is undone as soon
            // as GetElementLength returns.
            using (new SwitchToStrakonInput())
            {
                success = Strakon.GetElementLength( 2, out length, out unitFactor );
            }
            // When Strakon reports failure the field is left untouched.
            if (success)
            {
                if (field is NumberField numberField)
                {
                    // Strakon returns centimeters; with Unit.None the length goes in unconverted,
                    // otherwise it is converted first, e.g. 250 cm becomes 2.5 for a field shown
                    // in meters.
                    if (numberField.DisplayedUnit != Fensarex.Util.Unit.None)
                    {
                        //length is in cm => konvertiere passend
                        length = Unit.Centimeter.ConvertTo( numberField.DisplayedUnit, length );
                    }
                }
                var value = length;
                // The length goes in as a boxed double through the same path as typed input.
                field.SetFromDisplayedValue( value );
            }
        }
    }
}
