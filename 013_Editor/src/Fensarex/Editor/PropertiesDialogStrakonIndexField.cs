using System;






namespace Fensarex.Editor

{
    public class PropertiesDialogStrakonIndexField : PropertiesDialogField

    {

        /// <summary>
        /// Members take implicit values starting at zero, so NONE is zero.
        /// </summary>
        public enum Type { NONE, PEN, LINETYPE };

    }

}
