/*
 * Mirrors one Drawing record as a set of bindable properties for an admin dialog row: one backing
 * field per Drawing value, plus eleven free-text slots. Data enters through FromModelToView, which
 * reads DataSource into the properties, and leaves through FromViewToModel, which writes the same
 * values back. Every field-backed setter other than Marked calls OnPropertyChanged. That method
 * fires only while AllowRaisePropertyChanged is true, and this flag is the one piece of state the
 * refresh toggles. Callers set DataSource first, then refresh, let the view edit the properties,
 * and finally write back.
 */
using System.ComponentModel;
using Fensarex.StrakonInterfaces.DrawingData;

namespace Fensarex.StrakonDialogs.Admin
{
	public partial class DrawingAdminModel
	{
	/// <summary>
	/// Row wrapper around one Drawing. Field values move through FromModelToView and
	/// FromViewToModel. The Marked flag moves only through the two Marked methods, because neither
	/// copy method touches it.
	/// </summary>
	public class DrawingViewModel : INotifyPropertyChanged, IElementViewModel
	{
		/// <summary>
		/// Backing fields hold their default values (null strings, zero numbers, false flags) until
		/// FromModelToView fills them, and each getter returns its field as stored, with no
		/// conversion.
		/// </summary>
		private int _sequenceNumber;
		private string _locker;
		private string _name;
		private string _index;
		private string _index2;
		private string _drawingNumber;
		private string _description;
		private string _date;
		private string _time;
		private string _signedDate;
		private bool _valid;
		private int _fileSize;
		private string _ppcOutput;
		private bool _pictureExists;
		private int _record;
		private bool _inOneFile;
        /// <summary>
        /// Read and written only through the Marked property, whose setter raises nothing, unlike
        /// its neighbours.
        /// </summary>
        private bool _marked;
        private string _author;
        private string _author2;
        private string _author3;
        private string _author4;
        private string _component;
        private string _level;
        private int _quantity;
        private string _paperSize;
        private double _version;
        private bool _isShopDrawing;
        private string _status;
        private string _orderNumber;
        private string _rebarDrawing;
        private string _project;
        private string _project2;
        private string _project3;
        private string _customer;
        private string _customer2;
        private string _customer3;
        private int _asbNumber1;
        private string _asbNumber2;
        private int _ppcQuantity;
        private string _ppcPosition;
        private string _ppcType;
        private string _ppcVolume;
        private string _ppcWeight;
        private double _sheetWidth;
        private double _sheetHeight;
        private double _scale;

        /// <summary>
        /// One slot per FreeTexts entry: _freeText1 holds entry 0 and so on up to _freeText11,
        /// which holds entry 10.
        /// </summary>
        private string _freeText1;
        private string _freeText2;
        private string _freeText3;
        private string _freeText4;
        private string _freeText5;
        private string _freeText6;
        private string _freeText7;
        private string _freeText8;
        private string _freeText9;
        private string _freeText10;
        private string _freeText11;

        /// <summary>
        /// Like every notifying setter here, this raises PropertyChanged on each assignment, even
        /// when the new value equals the old one. It passes the name as a string literal, so
        /// renaming the property without changing the literal leaves listeners matching on the old
        /// name.
        /// </summary>
        public string FreeText1 { get { return _freeText1; } set { _freeText1 = value; OnPropertyChanged("FreeText1"); } }
        public string FreeText2 { get { return _freeText2; } set { _freeText2 = value; OnPropertyChanged("FreeText2"); } }
        public string FreeText3 { get { return _freeText3; } set { _freeText3 = value; OnPropertyChanged("FreeText3"); } }
        public string FreeText4 { get { return _freeText4; } set { _freeText4 = value; OnPropertyChanged("FreeText4"); } }
        public string FreeText5 { get { return _freeText5; } set { _freeText5 = value; OnPropertyChanged("FreeText5"); } }
        public string FreeText6 { get { return _freeText6; } set { _freeText6 = value; OnPropertyChanged("FreeText6"); } }
        public string FreeText7 { get { return _freeText7; } set { _freeText7 = value; OnPropertyChanged("FreeText7"); } }
        public string FreeText8 { get { return _freeText8; } set { _freeText8 = value; OnPropertyChanged("FreeText8"); } }
        public string FreeText9 { get { return _freeText9; } set { _freeText9 = value; OnPropertyChanged("FreeText9"); } }
        public string FreeText10 { get { return _freeText10; } set { _freeText10 = value; OnPropertyChanged("FreeText10"); } }
        public string FreeText11 { get { return _freeText11; } set { _freeText11 = value; OnPropertyChanged("FreeText11"); } }


		/// <summary>
		/// Notifications are on from construction. The empty handler subscribed here keeps
		/// PropertyChanged non-null.
		/// </summary>
		public DrawingViewModel()
		{
			// The auto-property starts false, so without this line no setter would notify until
			// the first FromModelToView had finished and switched it on.
			AllowRaisePropertyChanged = true;
			this.PropertyChanged += HandlePropertyChanged;
		}

		/// <summary>
		/// Does nothing with the event. Because OnPropertyChanged also checks for null, removing
		/// this subscription would not make raising throw.
		/// </summary>
		private void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

		public int SequenceNumber
		{
			get { return _sequenceNumber; }
			set { _sequenceNumber = value; OnPropertyChanged("SequenceNumber"); }
		}

		public string Locker 
		{ 
			get { return _locker; }
			set { _locker = value; OnPropertyChanged("Locker"); }
		}

		public string Name
		{
			get { return _name; }
			set { _name = value; OnPropertyChanged("Name"); }
		}

		public string Index
		{
			get { return _index; }
			set { _index = value; OnPropertyChanged("Index"); }
		}

		public string Index2
		{
			get { return _index2; }
			set { _index2 = value; OnPropertyChanged("Index2"); }
		}

		public string DrawingNumber
		{
			get { return _drawingNumber; }
			set { _drawingNumber = value; OnPropertyChanged("DrawingNumber"); }
		}

		public string Description
		{
			get { return _description; }
			set { _description = value; OnPropertyChanged("Description"); }
		}

		public string Date
		{
			get { return _date; }
			set { _date = value; OnPropertyChanged("Date"); }
		}

		public string Time
		{
			get { return _time; }
			set { _time = value; OnPropertyChanged("Time"); }
		}

		public string SignedDate
		{
			get { return _signedDate; }
			set { _signedDate = value; OnPropertyChanged("SignedDate"); }
		}

		public bool Valid
		{
			get { return _valid; }
			set { _valid = value; OnPropertyChanged("Valid"); }
		}

		public int FileSize
		{
			get { return _fileSize; }
			set { _fileSize = value; OnPropertyChanged("FileSize"); }
		}

		public string PpcOutput
		{
			get { return _ppcOutput; }
			set { _ppcOutput = value; OnPropertyChanged("PpcOutput"); }
		}

        /// <summary>
        /// Only an exact empty string gives empty text. A null PpcOutput gives the Ppc text.
        /// </summary>
        public string PpcOutputText
        {
            // Example: "" gives "", while " " gives the Ppc text, because the test is exact
            // equality with no trimming. Setting PpcOutput raises only "PpcOutput", so a view sees
            // this text change only when it re-reads the row.
            get { return (_ppcOutput == "" ? "" : AdminModelStrings.Ppc); }
        }

		public bool PictureExists
		{
			get { return _pictureExists; }
			set { _pictureExists = value; OnPropertyChanged("PictureExists"); }
		}

        /// <summary>
        /// Derived from PictureExists. No change is raised under this name, so a bound view sees it
        /// only when it re-reads the row.
        /// </summary>
        public string PictureText
        {
            // false gives an empty string and true gives the HasImage text. It reads the field
            // directly, so it follows PictureExists as soon as that is assigned.
            get { return (!_pictureExists ? "" : AdminModelStrings.HasImage); }
        }

		public int Record
		{
			get { return _record; }
			set { _record = value; OnPropertyChanged("Record"); }
		}

		public bool InOneFile
		{
			get { return _inOneFile; }
			set { _inOneFile = value; OnPropertyChanged("InOneFile"); }
		}

        /// <summary>
        /// Unlike the other setters, this one raises no PropertyChanged, so changing a mark never
        /// notifies listeners.
        /// </summary>
        public bool Marked
        {
            get { return _marked; }
            set { _marked = value; }
        }

        public string Author
        {
            get { return _author; }
            set { _author = value; OnPropertyChanged("Author"); }
        }


        public string Component
        {
            get { return _component; }
            set { _component = value; OnPropertyChanged("Component"); }
        }


        public string Level
        {
            get { return _level; }
            set { _level = value; OnPropertyChanged("Level"); }
        }


        public int Quantity
        {
            get { return _quantity; }
            set { _quantity = value; OnPropertyChanged("Quantity"); }
        }

        public string PaperSize
        {
            get { return _paperSize; }
            set { _paperSize = value; OnPropertyChanged("PaperSize"); }
        }

        public double Version
        {
            get { return _version; }
            set { _version = value; OnPropertyChanged("Version"); }
        }

		/// <summary>
		/// Must be set before any copy or Marked method is called.
		/// </summary>
		public Drawing DataSource { get; set; }
		public DrawingAdminModel AdminModel { get; set; }

		/// <summary>
		/// The constructor subscribes an empty handler, so from construction on this event has at
		/// least one subscriber unless that handler is removed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Gates OnPropertyChanged. It starts false as an auto-property and the constructor turns
		/// it on. FromModelToView turns it off and then on again, so after a completed refresh it
		/// is true even if a caller had set it false beforehand.
		/// </summary>
		public bool AllowRaisePropertyChanged { get; set; }

        public bool IsShopDrawing
        {
            get { return _isShopDrawing; }
            set { _isShopDrawing = value; OnPropertyChanged("IsShopDrawing"); }
        }

        /// <summary>
        /// Derived from IsShopDrawing. No change is raised under this name.
        /// </summary>
        public string IsShopDrawingText
        {
            // Never empty: false gives the NonShopDrawing text and true the ShopDrawing text. It
            // reads the property rather than the field, which returns the same value.
            get { return (!IsShopDrawing ? AdminModelStrings.NonShopDrawing : AdminModelStrings.ShopDrawing); }
        }

        public string Status
        {
            get { return _status; }
            set { _status = value; OnPropertyChanged("Status"); }
        }


        public string OrderNumber
        {
            get { return _orderNumber; }
            set { _orderNumber = value; OnPropertyChanged("OrderNumber"); }
        }


        public string RebarDrawing
        {
            get { return _rebarDrawing; }
            set { _rebarDrawing = value; OnPropertyChanged("RebarDrawing"); }
        }


        public string Project
        {
            get { return _project; }
            set { _project = value; OnPropertyChanged("Project"); }
        }


        public string Project2
        {
            get { return _project2; }
            set { _project2 = value; OnPropertyChanged("Project2"); }
        }


        public string Project3
        {
            get { return _project3; }
            set { _project3 = value; OnPropertyChanged("Project3"); }
        }


        public string Customer
        {
            get { return _customer; }
            set { _customer = value; OnPropertyChanged("Customer"); }
        }


        public string Customer2
        {
            get { return _customer2; }
            set { _customer2 = value; OnPropertyChanged("Customer2"); }
        }


        public string Customer3
        {
            get { return _customer3; }
            set { _customer3 = value; OnPropertyChanged("Customer3"); }
        }


        public int AsbNumber1
        {
            get { return _asbNumber1; }
            set { _asbNumber1 = value; OnPropertyChanged("AsbNumber1"); }
        }


        public string AsbNumber2
        {
            get { return _asbNumber2; }
            set { _asbNumber2 = value; OnPropertyChanged("AsbNumber2"); }
        }


        public int PpcQuantity
        {
            get { return _ppcQuantity; }
            set { _ppcQuantity = value; OnPropertyChanged("PpcQuantity"); }
        }


        public string PpcPosition
        {
            get { return _ppcPosition; }
            set { _ppcPosition = value; OnPropertyChanged("PpcPosition"); }
        }


        public string PpcType
        {
            get { return _ppcType; }
            set { _ppcType = value; OnPropertyChanged("PpcType"); }
        }


        public string PpcVolume
        {
            get { return _ppcVolume; }
            set { _ppcVolume = value; OnPropertyChanged("PpcVolume"); }
        }


        public string PpcWeight
        {
            get { return _ppcWeight; }
            set { _ppcWeight = value; OnPropertyChanged("PpcWeight"); }
        }


        public double SheetWidth
        {
            get { return _sheetWidth; }
            set { _sheetWidth = value; OnPropertyChanged("SheetWidth"); }
        }


        public double SheetHeight
        {
            get { return _sheetHeight; }
            set { _sheetHeight = value; OnPropertyChanged("SheetHeight"); }
        }


        public double Scale
        {
            get { return _scale; }
            set { _scale = value; OnPropertyChanged("Scale"); }
        }

        public string Author2
        {
            get { return _author2; }
            set { _author2 = value; OnPropertyChanged("Author2"); }
        }

        public string Author3
        {
            get { return _author3; }
            set { _author3 = value; OnPropertyChanged("Author3"); }
        }

        public string Author4
        {
            get { return _author4; }
            set { _author4 = value; OnPropertyChanged("Author4"); }
        }

		/// <summary>
		/// Notifications are off only for the first block, up to InOneFile. From Author onward each
		/// assignment raises PropertyChanged. DataSource.FreeTexts must hold at least 11 entries,
		/// or indexing throws.
		/// </summary>
		public void FromModelToView()
		{
			// If DataSource is null, the next line throws after this one has run, leaving
			// notifications off. Every later setter then stays silent until a refresh completes or
			// the flag is set true again.
			AllowRaisePropertyChanged = false;
			// The sixteen assignments from here through InOneFile raise no events, so bound views
			// do not learn of these changes through PropertyChanged.
			SequenceNumber = DataSource.SequenceNumber;
			Locker = DataSource.Locker;
			Name = DataSource.Name;
			Index = DataSource.Index;
			Index2 = DataSource.Index2;
			// The Drawing member is spelled Drawingnumber, with a lower-case n, while the view
			// property is DrawingNumber.
			DrawingNumber = DataSource.Drawingnumber;
			Description = DataSource.Description;
			Date = DataSource.Date;
			Time = DataSource.Time;
			SignedDate = DataSource.SignedDate;
			Valid = DataSource.Valid;
			FileSize = DataSource.FileSize;
			PpcOutput = DataSource.PpcOutput;
			PictureExists = DataSource.PictureExists;
			Record = DataSource.Record;
			InOneFile = DataSource.InOneFile;
			// Moving this line changes which fields notify during a refresh.
			AllowRaisePropertyChanged = true;

            // From here each setter raises once: 9 assignments in this group, 20 in the next and
            // 11 free texts, giving 40 events per call. They are all sent even for values that did
            // not change.
            Author = DataSource.Author;
            Author2 = DataSource.Author2;
            Author3 = DataSource.Author3;
            Author4 = DataSource.Author4;
            Component = DataSource.Component;
            Level = DataSource.Level;
            Quantity = DataSource.Quantity;
            // Papersize on the Drawing maps to PaperSize here.
            PaperSize = DataSource.Papersize;
            Version = DataSource.Version;

            // Raises "IsShopDrawing" only; IsShopDrawingText gets no event of its own.
            IsShopDrawing = DataSource.IsShopDrawing;
            Status = DataSource.Status;
            OrderNumber = DataSource.OrderNumber;
            RebarDrawing = DataSource.RebarDrawing;
            Project = DataSource.Project;
            Project2 = DataSource.Project2;
            Project3 = DataSource.Project3;
            Customer = DataSource.Customer;
            Customer2 = DataSource.Customer2;
            Customer3 = DataSource.Customer3;
            AsbNumber1 = DataSource.AsbNumber1;
            AsbNumber2 = DataSource.AsbNumber2;
            PpcQuantity = DataSource.PpcQuantity;
            PpcPosition = DataSource.PpcPosition;
            PpcType = DataSource.PpcType;
            PpcVolume = DataSource.PpcVolume;
            PpcWeight = DataSource.PpcWeight;
            SheetWidth = DataSource.SheetWidth;
            SheetHeight = DataSource.SheetHeight;
            Scale = DataSource.Scale;

            // FreeTexts[0] to [10] map to FreeText1 to FreeText11 in order.
            FreeText1 = DataSource.FreeTexts[0].Text;
            // Each entry must also be non-null, since .Text is read from it. If the list is short,
            // the exception comes after the earlier fields were copied and notified, leaving the
            // row partly refreshed.
            FreeText2 = DataSource.FreeTexts[1].Text;
            FreeText3 = DataSource.FreeTexts[2].Text;
            FreeText4 = DataSource.FreeTexts[3].Text;
            FreeText5 = DataSource.FreeTexts[4].Text;
            FreeText6 = DataSource.FreeTexts[5].Text;
            FreeText7 = DataSource.FreeTexts[6].Text;
            FreeText8 = DataSource.FreeTexts[7].Text;
            FreeText9 = DataSource.FreeTexts[8].Text;
            FreeText10 = DataSource.FreeTexts[9].Text;
            FreeText11 = DataSource.FreeTexts[10].Text;
		}
		/// <summary>
		/// Writes every stored field back to DataSource. Marked and the derived texts are not
		/// written.
		/// </summary>
		public void FromViewToModel()
		{
			// Raises nothing itself and leaves AllowRaisePropertyChanged as it is. It only reads
			// this row's properties and assigns them to DataSource, in the same order
			// FromModelToView reads them.
			DataSource.SequenceNumber = SequenceNumber;
			DataSource.Locker = Locker;
			DataSource.Name = Name;
			DataSource.Index = Index;
			DataSource.Index2 = Index2;
			// DrawingNumber goes back to Drawingnumber, the Drawing's own spelling.
			DataSource.Drawingnumber = DrawingNumber;
			DataSource.Description = Description;
			DataSource.Date = Date;
			DataSource.Time = Time;
			DataSource.SignedDate = SignedDate;
			DataSource.Valid = Valid;
			DataSource.FileSize = FileSize;
			DataSource.PpcOutput = PpcOutput;
			DataSource.PictureExists = PictureExists;
			DataSource.Record = Record;
			DataSource.InOneFile = InOneFile;

            DataSource.Author = Author;
            DataSource.Author2 = Author2;
            DataSource.Author3 = Author3;
            DataSource.Author4 = Author4;
            DataSource.Component = Component;
            DataSource.Level = Level;
            DataSource.Quantity = Quantity;
            // PaperSize goes back to Papersize.
            DataSource.Papersize = PaperSize;
            DataSource.Version = Version;

            DataSource.IsShopDrawing = IsShopDrawing;
            DataSource.Status = Status;
            DataSource.OrderNumber = OrderNumber;
            DataSource.RebarDrawing = RebarDrawing;
            DataSource.Project = Project;
            DataSource.Project2 = Project2;
            DataSource.Project3 = Project3;
            DataSource.Customer = Customer;
            DataSource.Customer2 = Customer2;
            DataSource.Customer3 = Customer3;
            DataSource.AsbNumber1 = AsbNumber1;
            DataSource.AsbNumber2 = AsbNumber2;
            DataSource.PpcQuantity = PpcQuantity;
            DataSource.PpcPosition = PpcPosition;
            DataSource.PpcType = PpcType;
            DataSource.PpcVolume = PpcVolume;
            DataSource.PpcWeight = PpcWeight;
            DataSource.SheetWidth = SheetWidth;
            DataSource.SheetHeight = SheetHeight;
            DataSource.Scale = Scale;

            // Needs the same 11 FreeTexts entries as FromModelToView.
            DataSource.FreeTexts[0].Text = FreeText1;
            // An index past the end throws after all earlier fields and entries have been written,
            // leaving DataSource partly updated.
            DataSource.FreeTexts[1].Text = FreeText2;
            DataSource.FreeTexts[2].Text = FreeText3;
            DataSource.FreeTexts[3].Text = FreeText4;
            DataSource.FreeTexts[4].Text = FreeText5;
            DataSource.FreeTexts[5].Text = FreeText6;
            DataSource.FreeTexts[6].Text = FreeText7;
            DataSource.FreeTexts[7].Text = FreeText8;
            DataSource.FreeTexts[8].Text = FreeText9;
            DataSource.FreeTexts[9].Text = FreeText10;
            DataSource.FreeTexts[10].Text = FreeText11;

		}

		/// <summary>
		/// Kept apart from FromModelToView so that a field refresh does not reset the row's mark.
		/// It copies the mark without any event, whatever AllowRaisePropertyChanged holds.
		/// </summary>
		public void MarkedFromModelToView()
		{
			Marked = DataSource.Marked;
		}
		/// <summary>
		/// FromViewToModel leaves DataSource.Marked as it was, so a mark set in the view reaches
		/// the Drawing only through this call.
		/// </summary>
		public void MarkedFromViewToModel()
		{
			DataSource.Marked = Marked;
		}

		/// <summary>
		/// Suppressed while AllowRaisePropertyChanged is false. FromModelToView uses this to
		/// silence its first block.
		/// </summary>
		private void OnPropertyChanged(string propertyName)
		{
			// Both conditions must hold. With the flag false nothing fires even when there are
			// subscribers, and with no subscribers nothing fires even when the flag is true. Each
			// raise builds a new PropertyChangedEventArgs carrying the given name.
			if (AllowRaisePropertyChanged && PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	}
}
