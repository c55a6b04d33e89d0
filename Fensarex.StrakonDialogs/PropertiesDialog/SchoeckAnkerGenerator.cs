/*
 * Loads the CaldeBex.dll module by reflection from the user configuration directory and drives its
 * anchor generator through static state. Initialize must run first because it sets the loaded
 * assembly and the generator type that every accessor and GetAnkerPosition use. A caller builds
 * the inner and outer slab objects and adds openings to the inner one. It then sets the grid and
 * distance properties and calls GetAnkerPosition, which hands both slab objects to the generator.
 * The slab objects stay in static fields between calls, so each step sees what the previous step
 * left there.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using static Fensarex.StrakonInterfaces.Services;
using System.Drawing;
using Fensarex.StrakonInterfaces;
using Fensarex.DialogsBase.PropertiesDialog;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    static class SchoeckAnkerGenerator
    {
            /// <summary>
            /// Set by Initialize and used to resolve the Schale type each time a slab is built or
            /// an opening is added.
            /// </summary>
            static Assembly _assembly;
            /// <summary>
            /// Generator type in the loaded module. Assembly.GetType returns null if the name is
            /// absent, and every static property here reads through this field.
            /// </summary>
            static Type _type;
            /// <summary>
            /// Inner slab instance. AddRectOpening adds openings to it, and GetAnkerPosition passes
            /// it as the first argument.
            /// </summary>
            static object _schaleInnenObj;
            static object _schaleAussenObj;

            static public bool Initialize()
            {
                try
                {
                    // Only a missing file is caught. It shows a message and returns false so the
                    // caller can stop before any property access. Other load failures propagate to
                    // the caller.
                    _assembly = Assembly.LoadFrom(Strakon.GetDirectory("CaldeBex.dll", (int)StrakonDrive.UserConfig, true, false));
                }
                catch (FileNotFoundException)
                {
                    MessageBox.Show(SchoeckComBARSettingsStrings.MissingModule, Strings.Error);
                    return false;
                }
                _type = _assembly.GetType("CaldeBex.SchoeckAnkerGenerator");

                return true;
            }

            static public void CreateInnerSlab(PointF[] schaleInnen)
            {
                Type type = _assembly.GetType("CaldeBex.Schale");
                // The Schale constructor takes an array of outlines, so the single polygon is
                // wrapped as its only element. A 4-vertex outline becomes a PointF[1][4].
                Type[] types = { typeof(PointF[][])};
                ConstructorInfo info = type.GetConstructor(types);
                object[] parameters = { new PointF[][] { schaleInnen } };
                // Replaces any earlier inner slab, so openings added to the previous object no
                // longer reach GetAnkerPosition.
                _schaleInnenObj = info.Invoke(parameters);
            }

            static public void CreateOuterSlab(PointF[] schaleAussen)
            {
                Type type = _assembly.GetType("CaldeBex.Schale");
                Type[] types = { typeof(PointF[][]) };
                ConstructorInfo info = type.GetConstructor(types);
                object[] parameters = { new PointF[][] { schaleAussen } };
                _schaleAussenObj = info.Invoke(parameters);
            }

            /// <summary>
            /// Each accessor looks the static property up by name on every call and passes a null
            /// target because it is static. The getter unboxes to float, so the external property
            /// must be of type float, or the cast throws InvalidCastException.
            /// </summary>
            static public float RastX
            {
                get
                {
                    PropertyInfo info = _type.GetProperty("RastX");
                    return (float)info.GetValue(null, null);
                }
                set
                {
                    PropertyInfo info = _type.GetProperty("RastX");
                    info.SetValue(null, value, null);
                }
            }

            static public float RastY
            {
                get
                {
                    PropertyInfo info = _type.GetProperty("RastY");
                    return (float)info.GetValue(null, null);
                }
                set
                {
                    PropertyInfo info = _type.GetProperty("RastY");
                    info.SetValue(null, value, null);
                }
            }

            static public float MinRandAbstandX
            {
                get
                {
                    PropertyInfo info = _type.GetProperty("MinRandAbstandX");
                    return (float)info.GetValue(null, null);
                }
                set
                {
                    PropertyInfo info = _type.GetProperty("MinRandAbstandX");
                    info.SetValue(null, value, null);
                }
            }

            static public float MinRandAbstandY
            {
                get
                {
                    PropertyInfo info = _type.GetProperty("MinRandAbstandY");
                    return (float)info.GetValue(null, null);
                }
                set
                {
                    PropertyInfo info = _type.GetProperty("MinRandAbstandY");
                    info.SetValue(null, value, null);
                }
            }

            static public float MinOeffnRandAbstandX
            {
                get
                {
                    PropertyInfo info = _type.GetProperty("MinOeffnRandAbstandX");
                    return (float)info.GetValue(null, null);
                }
                set
                {
                    PropertyInfo info = _type.GetProperty("MinOeffnRandAbstandX");
                    info.SetValue(null, value, null);
                }
            }

            static public float MinOeffnRandAbstandY
            {
                get
                {
                    PropertyInfo info = _type.GetProperty("MinOeffnRandAbstandY");
                    return (float)info.GetValue(null, null);
                }
                set
                {
                    PropertyInfo info = _type.GetProperty("MinOeffnRandAbstandY");
                    info.SetValue(null, value, null);
                }
            }

            static public float MaxOeffnRandAbstand
            {
                get
                {
                    PropertyInfo info = _type.GetProperty("MaxOeffnRandAbstand");
                    return(float)info.GetValue(null, null);
                }
                set
                {
                    PropertyInfo info = _type.GetProperty("MaxOeffnRandAbstand");
                    info.SetValue(null, value, null);
                }
            }

            /// <summary>
            /// Both slab objects must have been created first, or null is passed in their place to
            /// the external static method.
            /// </summary>
            static public PointF[] GetAnkerPosition()
            {
                MethodInfo info = _type.GetMethod("GetAnkerPosition");
                object[] parameters = { _schaleInnenObj, _schaleAussenObj };
                return (PointF[])info.Invoke(null, parameters);
            }

            static public void AddRectOpening(RectangleF rect)
            {
                Type type = _assembly.GetType("CaldeBex.Schale");
                // Resolves the AddRechteck overload by its exact RectangleF signature and invokes
                // it on the inner slab only. The outer slab never receives openings.
                MethodInfo info = type.GetMethod("AddRechteck", new Type[]{typeof(RectangleF)});
                object[] parameters = { rect };
                info.Invoke(_schaleInnenObj, parameters);
            }
    }
}
