/*
 * Holds one recipient's distribution settings for a drawing: three text fields that identify the
 * recipient, and nine flags, one per delivery format, each exposed as a plain get/set property
 * over a private field. Both constructors start the text fields as empty strings. The
 * parameterless constructor clears every flag, while the other takes each flag's initial value in
 * declaration order. RecipientExtended joins the three text fields into one display string and
 * ignores assignment.
 */
using System.Windows.Forms;

using Fensarex.DialogsBase;

namespace Fensarex.StrakonDialogs 
{
    public class DrawingDistributionData
    {
        private string _recipient;
        private string _mission; 
        private string _city;
        private bool _sendKon;
        private bool _sendDwg;
        private bool _sendDxf;
        private bool _sendPdf;
        private bool _send3dPdf;
        private bool _sendIfc;
        private bool _sendHpgl;
        private bool _sendPaper;
        private bool _sendData;

        /// <summary>
        /// Returns an empty string only when Recipient is null, which takes an explicit null
        /// assignment because both constructors start it as empty. Otherwise the three parts are
        /// joined with ", ", so Recipient "A", Mission "" and City "B" give "A, , B", and a new
        /// instance gives ", , ".
        /// </summary>
        public string RecipientExtended
        {
            get 
            {
                if (Recipient == null)
                    return "";
                return this.Recipient + ", " + this.Mission + ", " + this.City;
            }
            // Assigned values are discarded; the getter always rebuilds the string from Recipient,
            // Mission and City.
            set 
            {}
        }

        public string Recipient
        {
            get { return this._recipient; }
            set { this._recipient = value; }
        }

        public string Mission
        {
            get { return this._mission; }
            set { this._mission = value; }
        }

        public string City
        {
            get { return this._city; }
            set { this._city = value; }
        }

        public bool SendKon
        {
            get { return this._sendKon; }
            set { this._sendKon = value; }
        }

        public bool SendDwg
        {
            get { return this._sendDwg; }
            set { this._sendDwg = value; }
        }

        public bool SendDxf
        {
            get { return this._sendDxf; }
            set { this._sendDxf = value; }
        }

        public bool SendPdf
        {
            get { return this._sendPdf; }
            set { this._sendPdf = value; }
        }

        public bool Send3dPdf
        {
            get { return this._send3dPdf; }
            set { this._send3dPdf = value; }
        }

        public bool SendIfc
        {
            get { return this._sendIfc; }
            set { this._sendIfc = value; }
        }

        public bool SendHpgl
        {
            get { return this._sendHpgl; }
            set { this._sendHpgl = value; }
        }

        public bool SendPaper
        {
            get { return this._sendPaper; }
            set { this._sendPaper = value; }
        }

        public bool SendData
        {
            get { return this._sendData; }
            set { this._sendData = value; }
        }

        /// <summary>
        /// Text fields start as empty strings rather than null, and every format flag starts off.
        /// </summary>
        public DrawingDistributionData()
        {
            this._recipient = "";
            this._mission = "";
            this._city = "";
            this._sendKon = false;
            this._sendDwg = false;
            this._sendDxf = false;
            this._sendPdf = false;
            this._send3dPdf = false;
            this._sendIfc = false;
            this._sendHpgl = false; 
            this._sendPaper = false;
            this._sendData = false;
        }

        /// <summary>
        /// Arguments map to the flags in the order the fields are declared. Recipient, mission and
        /// city are not taken here; they start empty and are set through their properties.
        /// </summary>
        public DrawingDistributionData(bool initSendKon, bool initSendDwg, bool initSendDxf, bool initSendPdf, bool initSend3dPdf, bool initSendIfc, bool initSendHpgl, bool initSendPaper, bool initSendData)
        {
            this._recipient = "";
            this._mission = "";
            this._city = "";
            this._sendKon = initSendKon;
            this._sendDwg = initSendDwg;
            this._sendDxf = initSendDxf;
            this._sendPdf = initSendPdf;
            this._send3dPdf = initSend3dPdf;
            this._sendIfc = initSendIfc;
            this._sendHpgl = initSendHpgl;
            this._sendPaper = initSendPaper;
            this._sendData = initSendData;
        }
    }

}
