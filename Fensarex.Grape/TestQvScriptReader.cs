/*
 * NUnit tests that feed small QV scripts to QvScriptReader.Parse and inspect the resulting model.
 * SetUp gives each test a fresh StandardEditor and reader, so entity indices start at 0 every
 * time. CheckPolyline fetches a child of the model or of an owner composite by index and compares
 * its points with an expected array.
 */
using NUnit.Framework;
using Fensarex.Grape;
using Fensarex.Geometry;

namespace Fensarex.Grape
{
    [TestFixture]
    public class TestQvScriptReader
    {
        QvScriptReader _reader;
        IEditor _editor;
        /// <summary>
        /// Expected points for the two-point and three-point blocks used by several scripts.
        /// </summary>
        Point3D[] _points1 = new Point3D[] {new Point3D(1,2,3), new Point3D(4,5,6)};
        Point3D[] _points2 = new Point3D[] {new Point3D(10,20,30), new Point3D(40,50,60), new Point3D(70,80,90)};
        
        [SetUp]
        public void SetUp()
        {
            _editor = new StandardEditor();
            _reader = new QvScriptReader();
        }

        [Test]
        public void ReadEmpty()
        {
            _reader.Parse(_editor, "");
            // An empty script must add no entities.
            Assert.AreEqual(0, _editor.Model.GetEntities().Length);
        }

        [Test]
        public void ReadPolyline()
        {
            _reader.Parse(_editor, "poly 2\n1.0 2.0 3.0\n4.0 5.0 6.0\n");
            CheckPolyline(_editor.Model, 0, _points1);
        }

        [Test]
        public void ReadPolylineWithEmptyLines()
        {
            // The blank lines before and after the block must be skipped.
            _reader.Parse(_editor, "\npoly 2\n1.0 2.0 3.0\n4.0 5.0 6.0\n\n");
            CheckPolyline(_editor.Model, 0, _points1);
        }

        [Test]
        public void ReadTwoPolylines()
        {
            _reader.Parse(_editor, "poly 2\n1.0 2.0 3.0\n4.0 5.0 6.0\n\npoly 3\n10 20 30\n40 50 60\n70 80 90\n");
            // Without an owner line, both polylines go straight into the model in script order.
            CheckPolyline(_editor.Model, 0, _points1);
            CheckPolyline(_editor.Model, 1, _points2);
        }

        [Test]
        public void ReadTwoPolylinesWithOwner()
        {
            // Three blank lines separate the owners. Each owner line adds one composite to the
            // model, and the polylines after it go into that composite.
            _reader.Parse(_editor, "owner 1\npoly 2\n1 2 3\n4 5 6\n\npoly 2\n1 2 3\n4 5 6\n\n\nowner 2\npoly 3\n10 20 30\n40 50 60\n70 80 90\n");
            IEntity[] entities = _editor.Model.GetEntities();
            Assert.AreEqual(2, entities.Length);
            ICompositeEntity owner1 = entities[0] as ICompositeEntity;
            ICompositeEntity owner2 = entities[1] as ICompositeEntity;
            Assert.IsTrue(owner1 != null);
            Assert.IsTrue(owner2 != null);
            // Tag holds the owner number as a boxed int.
            Assert.AreEqual(1, (int)owner1.Tag);
            Assert.AreEqual(2, (int)owner2.Tag);
            CheckPolyline(owner1, 0, _points1);
            CheckPolyline(owner1, 1, _points1);
            CheckPolyline(owner2, 0, _points2);
        }

        [Test]
        public void OwnerZeroMeansNotSelectable()
        {
            // Single-point polylines are enough here, since only the selectability of the owner
            // composites is checked.
            _reader.Parse(_editor, "owner 0\npoly 1\n1 2 3\n\nowner 1\npoly 1\n1 2 3\n");
            IEntity[] entities = _editor.Model.GetEntities();
            Assert.AreEqual(2, entities.Length);
            Assert.IsFalse(entities[0].IsSelectable);
            Assert.IsTrue(entities[1].IsSelectable);
        }

        [Test]
        public void ReadOwnerWithNameAndSpacedValues()
        {
            // As in the sample script: a name after the owner number, values padded with spaces.
            _reader.Parse(_editor, "owner 1 MS-Excel/DEVIATION\npoly 2\n   1.0  2.0\t 3.0\n4.0   5.0 6.0\n");
            ICompositeEntity owner = (ICompositeEntity)_editor.Model.GetEntities()[0];
            Assert.AreEqual(1, (int)owner.Tag);
            CheckPolyline(owner, 0, _points1);
        }

        private void CheckPolyline(ICompositeEntity model, int index, Point3D[] expectedPoints)
        {
            // Assert.AreEqual compares the two arrays element by element.
            Assert.AreEqual(((PolylineEntity)model.GetEntities()[index]).GetPoints(), expectedPoints);
        }
    }
}
