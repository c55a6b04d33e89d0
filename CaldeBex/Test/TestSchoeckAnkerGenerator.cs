/*
 * Runs the anchor generator on a 1000 by 750 panel that has a 200 by 200 opening in its inner
 * shell. It sets the generator's static grid and margin settings through reflection before calling
 * GetAnkerPosition. It then checks where the anchors land and reads the inner shell area after the
 * call.
 */
using System;
using System.Drawing;
using System.Reflection;

using NUnit.Framework;

namespace CaldeBex.Test
{
    [TestFixture]
    public class TestSchoeckAnkerGenerator
    {
        [Test]
        public void AnchorsStayInsidePanelAndOffOpeningAndMargins()
        {
            // Both shells share this outline. Only the inner one gets the opening, which runs from
            // (400, 275) to (600, 475).
            PointF[] umriss = { new PointF(0, 0), new PointF(1000, 0), new PointF(1000, 750), new PointF(0, 750) };
            Schale schaleIn = new Schale(umriss);
            schaleIn.AddRechteck(new RectangleF(400, 275, 200, 200));
            Schale schaleAus = new Schale(umriss);

            // The dialogs find the generator by name, as SchoeckAnkerGenerator in Fensarex.StrakonDialogs does.
            Type type = typeof(Schale).Assembly.GetType("CaldeBex.SchoeckAnkerGenerator");
            // The settings are static properties, so they are set on the type itself and must be
            // in place before GetAnkerPosition is invoked.
            foreach (string name in new[] { "RastX", "RastY" })
                type.GetProperty(name).SetValue(null, 400f, null);
            foreach (string name in new[] { "MinRandAbstandX", "MinRandAbstandY", "MinOeffnRandAbstandX", "MinOeffnRandAbstandY" })
                type.GetProperty(name).SetValue(null, 100f, null);
            type.GetProperty("MaxOeffnRandAbstand").SetValue(null, 300f, null);
            PointF[] anker = (PointF[])type.GetMethod("GetAnkerPosition").Invoke(null, new object[] { schaleIn, schaleAus });

            // The grid point in the opening (500, 375) moves left and right to the opening margin.
            CollectionAssert.Contains(anker, new PointF(300, 375));
            CollectionAssert.Contains(anker, new PointF(700, 375));
            Assert.AreEqual(10, anker.Length);
            foreach (PointF p in anker)
            {
                // A panel margin of 100 leaves x from 100 to 900 and y from 100 to 650.
                Assert.IsTrue(p.X >= 100 && p.X <= 900 && p.Y >= 100 && p.Y <= 650, "panel margin: " + p);
                // An opening margin of 100 widens the opening to x 300..700 and y 175..575, so no
                // anchor may lie strictly inside that ring.
                Assert.IsFalse(p.X > 300 && p.X < 700 && p.Y > 175 && p.Y < 575, "opening margin: " + p);
            }
            // The expected area is 750000 - 40000 = 710000, allowing a tolerance of 1.
            Assert.AreEqual(1000 * 750 - 200 * 200, SchoeckAnkerGenerator.SchInFlaeche, 1f);
        }
    }
}
