	/*
	 * An NUnit test that drives an EditorForm holding a ViewControl through its command input
	 * slot. It does this by setting the slot's text and raising the protected OnKeyDown through
	 * reflection, as if the key were pressed there. The host service has to be replaced before the
	 * form is constructed. The test checks that the key sequence leaves exactly one LineEntity
	 * with the typed end points and reports no error.
	 */
	using System.Reflection;
	using System.Windows.Forms;
	using NUnit.Framework;

	using Fensarex.Geometry;
	using Fensarex.Grape;
	using Fensarex.Grape.Test;
	using Services = Fensarex.StrakonInterfaces.Services;

	namespace Fensarex.GrapeUI.Test
	{
		[TestFixture]
		public class TestEditorFormInput
		{
			// The host answers only IsDeveloperVersion here (asked by IconManager).
			private class ReleaseStrakon : StrakonInterfaces.Implementation.Strakon
			{
				public override bool IsDeveloperVersion()
				{
					// Returning false makes the form behave as it does in a release installation.
					return false;
				}
			}

			// An EditorForm holding one ViewControl, set up as 003 sets up its design view.
			private class ViewEditorForm : EditorForm
			{
				private readonly ViewControl _viewControl = new ViewControl();

				public ViewEditorForm()
				{
					_viewControl.Dock = DockStyle.Fill;
					Controls.Add(_viewControl);
				}

				protected override IEditor CreateEditor()
				{
					IEditor editor;
					IView view;
					// The editor and the view are both wired to the control, but only the editor
					// is returned. The view is dropped here.
					ViewControl.SetupEditorAndView(_viewControl, out editor, out view);
					return editor;
				}

				public void Type(string text, Keys key)
				{
					_inputSlot.Text = text;
					// OnKeyDown is protected, so it is reached through reflection. Invoking it on
					// the slot runs the same handling that a real key press in the slot would run.
					typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
						.Invoke(_inputSlot, new object[] { new KeyEventArgs(key) });
				}
			}

			[Test]
			public void TestCommandSlotDrawsLine()
			{
				// This is assigned before the form is built, so the host is already in place when
				// the form asks it for anything.
				Services.Strakon = new ReleaseStrakon();
				using (var form = new ViewEditorForm())
				{
					var messages = new TestedMessageService();
					form.Editor.MessageService = messages;
					// The sequence is Ctrl+L with empty text, two typed points, then Enter on
					// empty text. The two-value input "10,5" ends up with Z = 0.
					form.Type("", Keys.Control | Keys.L);
					form.Type("0,0", Keys.Enter);
					form.Type("10,5", Keys.Enter);
					form.Type("", Keys.Enter);

					// An empty ErrorMessage means the message service recorded no error during the
					// sequence.
					Assert.AreEqual("", messages.ErrorMessage);
					IEntity[] entities = form.Editor.Model.GetEntities();
					Assert.AreEqual(1, entities.Length);
					Assert.AreEqual(new[] { new Point3D(0, 0, 0), new Point3D(10, 5, 0) }, ((LineEntity)entities[0]).GetGripPoints());
				}
			}
		}
	}
