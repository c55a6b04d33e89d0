/*
 * The tests check that a cloned layer list is independent while a list built from a shared pointer
 * sees the same data, that a surface turns typed catalogs into a normalized list with matching
 * groups, and that subclasses' public Default methods set initial values at construction.
 */
using NUnit.Framework;
using System.Collections.Generic;
using System.Linq;
using Fensarex.StrakonInterfaces.DrawingData;

namespace Fensarex.StrakonInterfaces.Test
{
    [TestFixture]
    public class TestNativeDataStandIn
    {
        [Test]
        public void TestCloneKeepsOriginalCopyShares()
        {
            var first = new Layer();
            first.Number = 1;
            first.Text = "Concrete";
            first.Visible = true;
            var second = new Layer();
            second.Number = 2;
            second.Text = "Rebar";
            var layers = new LayerList();
            layers.Items = new List<Layer> { first, second };
            layers.IndexInputLayer = 1;

            Assert.AreEqual(2, layers.Items.Count);
            Assert.AreEqual("Rebar", layers.Items[layers.IndexInputLayer].Text);
            Assert.IsTrue(layers.Items[0].Visible);

            // The clone is expected to be independent, so renaming its first layer and moving its
            // input index leave layers unchanged, and the two lists then differ.
            var clone = layers.MakeClone();
            clone.Items[0].Text = "Formwork";
            clone.IndexInputLayer = 0;
            Assert.AreEqual("Concrete", layers.Items[0].Text);
            Assert.AreEqual(1, layers.IndexInputLayer);
            Assert.IsFalse(clone.Equals(layers));

            // A second reference to the same data, so the test expects the number change and the
            // resize to 3 to show through layers and the earlier wrapper second, while the clone
            // keeps 2 items.
            var copy = new LayerList(layers.CreateNonOwnedSharedPtr());
            copy.Items[1].Number = 22;
            copy.ResizeItems(3);
            Assert.AreEqual(22, layers.Items[1].Number);
            Assert.AreEqual(22, second.Number);
            Assert.AreEqual(3, layers.Items.Count);
            Assert.IsTrue(copy.Equals(layers));
            Assert.AreEqual(2, clone.Items.Count);
        }

        [Test]
        public void CatalogsTypedForANewSurfaceBecomeItsGroups()
        {
            // The input " a,,b , a" is expected back trimmed, without the empty item and the
            // repeated "a", giving "a,b" and two groups.
            var surface = new Surface { Catalogs = " a,,b , a" };
            Assert.AreEqual("a,b", surface.Catalogs);
            CollectionAssert.AreEqual(new[] { "a", "b" }, surface.Groups.Select(g => g.Text));
        }

        /// <summary>
        /// The base constructor is expected to run this parameterless method, so the asserts find
        /// Id 7 and Name "Brick" while Description keeps its default "".
        /// </summary>
        public class BrickTexture : Texture
        {
            public void DefaultTexture()
            {
                Id = 7;
                Name = "Brick";
            }
        }

        public class GlassSurface : Surface
        {
            public void DefaultSurface() { Name = "Glass"; }
        }

        public class HiddenEdge : Edge
        {
            public void DefaultEdge() { Name = "Hidden"; }
        }

        [Test]
        public void TextureDefaultsOfASubclassAreKept()
        {
            var texture = new BrickTexture();
            Assert.AreEqual(7, texture.Id);
            Assert.AreEqual("Brick", texture.Name);
            Assert.AreEqual("", texture.Description);
            Assert.AreEqual("Glass", new GlassSurface().Name);
            Assert.AreEqual("Hidden", new HiddenEdge().Name);
        }
    }
}
