/*
 * Checks that icon ids from each size set resolve to bitmaps of that size and that help and
 * miscellaneous images exist. It also covers the native-style export, which returns a bitmap
 * handle and returns IntPtr.Zero when no icon exists for the requested size.
 */
using System;
using System.Drawing;
using NUnit.Framework;

namespace Fensarex.Imagery.Test
{
    [TestFixture]
    public class TestImages
    {
        [Test]
        public void TestIconsResolveToBitmapsOfTheirSize()
        {
            Assert.AreEqual(new Size(20, 20), Images.GetIcon(IconId20X20.AbsoluteHeight).Size);
            Assert.AreEqual(new Size(32, 32), Images.GetIcon(IconId32X32.AddGuideCurve).Size);
            Assert.AreEqual(new Size(16, 16), Images.GetIcon(IconId16X16.AdditionalLaying).Size);
            Assert.AreEqual(new Size(12, 12), Images.GetIcon(IconId12X12.Active).Size);
            Assert.IsNotNull(Images.GetImage(HelpImageId.Arrow));
            Assert.IsNotNull(Images.GetImage(MiscImageId.Placeholder));

            // Both enums are passed as int. The returned HBITMAP is wrapped with Image.FromHbitmap
            // only so its size can be read.
            var hbitmap = Exports.GetBitmap((int)IconSize.Size16X16, (int)IconId.Settings);
            Assert.AreEqual(new Size(16, 16), Image.FromHbitmap(hbitmap).Size);
        }

        [Test]
        public void TestGetBitmapOfMissingIconIsZero()
        {
            // AddGuideCurve has a 32x32 icon only, and 20x20 has no placeholder fallback.
            Assert.AreEqual(IntPtr.Zero, Exports.GetBitmap((int)IconSize.Size20X20, (int)IconId.AddGuideCurve));
        }
    }
}
