/*
 * Restricts a Windows Forms text box to numbers of a chosen type and shows them with English,
 * Nepali or no digit grouping. Each keystroke, and each Ctrl+V or Shift+Insert paste, is checked
 * by building the text that would result and passing it to IsValid. IsValid parses that text
 * according to InputType and applies MaxValue, and rejected input is dropped. Text, Number and
 * ThousandSeparateType pass values through GetFormattedText, and Text then pads whole numbers with
 * zeros to FixedLength. On leaving the control, commas are stripped and the value is revalidated,
 * then replaced by DefaultValue, set to zero or regrouped, while Number reads the text back as an
 * ungrouped number.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ElvaRio.CommonControls
{
	[ToolboxBitmap(typeof(NumericTextBox))]
	public class NumericTextBox : TextBox
	{
		/// <summary>
		///Tipo di dato su cui applicare
        /// il filtro numerico</summary>
		public enum NumEditType
		{
			/// <summary>Filtro per la valuta</summary>
			Currency=0,
			/// <summary>Filtro per numero decimale (alta precisione)</summary>
			Decimal=1,
			/// <summary>Filtro per numero reale</summary>
			Single=2,
			/// <summary>Filtro per numero reale (alta precisione)</summary>
			Double=3,
			/// <summary>Filtro per un numero intero a 16 bit</summary>
			SmallInteger=4,
			/// <summary>Filtro per un numero intero a 32 bit</summary>
			Integer=5,
			/// <summary>Filtro per un numero intero a 64 bit</summary>
			LargeInteger=6
		}

        public enum ThousandSeparaterTypes
        {
            NONE,
            English,
            Nepali
        }

        /// <summary>
        /// Grouping style used by GetFormattedText; Nepali groups the last three digits and then
        /// pairs, as in 12,34,567.
        /// </summary>
        private ThousandSeparaterTypes _thousandSeparateType = ThousandSeparaterTypes.Nepali;
        private string _defaultValue = "0";
        /// <summary>
        /// Count of digits after the point, read only by the Nepali grouping; 0 leaves up to two
        /// optional decimals.
        /// </summary>
        private int _decimalPlaces = 0;
        /// <summary>
        /// Upper bound checked by IsMinMaxValid; 0 means no limit, and it also keeps the MinValue
        /// setter from writing Text.
        /// </summary>
        private decimal _maxValue = 0;
        private decimal _minValue = 0;
        /// <summary>
        /// Zero-padded width applied by the Text setter; 0 or less turns padding off.
        /// </summary>
        private int _fixedLength = 0;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Numeric type that IsValid parses against; the default constructor sets Integer.
        /// </summary>
        private NumEditType _mInpType;

		/// <summary>Costruttore predefinito</summary>
		public NumericTextBox()
		{

			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

			// Impostazione valori di default
			this.InputType = NumEditType.Integer;
			this.ImeMode = ImeMode.Off;
			this.TextAlign = HorizontalAlignment.Right;
            // An empty menu replaces the standard edit menu, so no menu Paste is offered that
            // would skip the check in ProcessCmdKey.
            ContextMenu = new ContextMenu();
		}

		/// <summary>Costruttore con integrazione container</summary>
		public NumericTextBox(IContainer container)
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			container.Add(this);
			// Unlike the default constructor, this one sets no defaults: InputType stays Currency,
			// the enum's zero value, and the text keeps the base alignment.
			InitializeComponent();
		}

        public int FixedLength
        {
            get
            {
                return _fixedLength;
            }
            set
            {
                _fixedLength = value;
            }
        }

        public decimal MinValue
        {
            get
            {
                return _minValue;
            }
            set
            {
                // Storing the minimum also writes it into Text, but only once a non-zero maximum
                // exists, so MaxValue has to be set first; the Text setter validates and formats
                // it as usual.
                _minValue = value;
                if (_maxValue != 0)
                    Text = _minValue.ToString();
            }
        }

        public decimal MaxValue
        {
            get
            {
                return _maxValue;
            }
            set
            {
                _maxValue = value;
            }
        }

        public int DecimalPlaces
        {
            get
            {
                return _decimalPlaces;
            }
            set
            {
                _decimalPlaces = value;
            }
        }

        public string DefaultValue
        {
            get
            {
                return _defaultValue;
            }
            set
            {
                // Accepts blank text or anything int.TryParse reads, such as "12" or "-5", while
                // "1.5" throws; a null value throws inside Trim, is swallowed by the catch and
                // reaches the same throw below.
                int newValue = 0;
                try
                {
                    if (value.Trim().Length == 0 || int.TryParse(value, out newValue))
                    {
                        _defaultValue = value;
                        return;
                    }
                }
                catch
                {
                }

                throw new Exception("Default value must be either an integer or empty");
            }
        }

		/// <summary>Tipo di dato su cui applicare il filtro numerico</summary>
		[Description("Sets the numeric type allowed"), Category("Behavior")]
		public NumEditType InputType
		{
			get {return this._mInpType;}
			set { this._mInpType = value; }
		}

        public ThousandSeparaterTypes ThousandSeparateType
        {
            get
            {
                return _thousandSeparateType;
            }
            set
            {
                _thousandSeparateType = value;
                // Regrouping the current text right away makes a change of style visible without
                // new input; empty text becomes DefaultValue.
                base.Text = GetFormattedText(base.Text);
            }
        }

        /// <summary>
        /// Static formatter that uses no instance state; parsing uses the current culture, so
        /// separators follow the thread's locale.
        /// </summary>
        public static string GetFormattedText(string value, ThousandSeparaterTypes thousandSeparateType, int decimalPlaces)
        {
            bool isNegetive = false;
            // A lone minus, typed at the start of a negative number, cannot be parsed, so it is
            // returned unchanged.
            if (value.Trim() == "-")
                return value;
            switch (thousandSeparateType)
            {
                case ThousandSeparaterTypes.English:
                    // The # placeholders drop zero digits: with an English culture, 1234567.891
                    // becomes 1,234,567.89 and 0 becomes an empty string, which the instance
                    // overload turns into DefaultValue.
                    value = double.Parse(value, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowLeadingSign).ToString("##,###.##"); 
                    break;

                case ThousandSeparaterTypes.Nepali:
                    // The sign is removed before formatting and put back afterwards, so the custom
                    // pattern only ever sees a positive value.
                    if (value.StartsWith("-")) isNegetive = true;

                    value = value.Replace("-", string.Empty);

                    double val = double.Parse(value, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowLeadingSign);

                    string decimalPortions = string.Empty;
                    // With no decimal places the fraction stays optional, up to two digits;
                    // otherwise that many digits are always shown, so 2 gives .00.
                    if (decimalPlaces == 0)
                        decimalPortions = "##";
                    else
                        decimalPortions = "0".PadRight(decimalPlaces, '0');

                    // The ~ characters are literal group marks that become commas, and Trim drops
                    // any commas left at the ends: 1234567 gives 12,34,567, or 12,34,567.00 with
                    // two decimal places.
                    value = val.ToString("##~##~##~##~##~##~###." + decimalPortions).Replace("~", ",").Trim(new char[] { ',' });
                    if (isNegetive)
                        value = "-" + value;
                    break;

                case ThousandSeparaterTypes.NONE:
                    // Re-emits the parsed value with default formatting and no commas, so
                    // "1,234.50" gives "1234.5".
                    value = double.Parse(value, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowLeadingSign).ToString().Replace(",", string.Empty);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Instance overload: blank input and a blank formatted result both fall back to
        /// DefaultValue.
        /// </summary>
        public string GetFormattedText(string value)
        {
            if (value.Trim().Length == 0)
                return _defaultValue;

            value = GetFormattedText(value, _thousandSeparateType, _decimalPlaces);

            if (value.Trim().Length == 0)
                value = _defaultValue;

            return value;
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // An invalid value leaves the previous text in place rather than throwing.
                if (IsValid(value, true)) 
                    base.Text = GetFormattedText(value);

                // Padding runs after formatting, so the grouped text is parsed back to a whole
                // number before padding; text that is not a whole number is kept as it is.
                if (base.Text.Length > 0 && _fixedLength > 0)
                {
                    base.Text = GetMaskedString(base.Text, _fixedLength);
                }
            }
        }

        private string GetMaskedString(string value, int length)
        {
            decimal number;
            if (!decimal.TryParse(value, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowLeadingSign, CultureInfo.CurrentCulture, out number) || number != decimal.Truncate(number))
                return value;
            // Convert.ToInt32 throws OverflowException for whole numbers outside the int range.
            return GetMaskedString(Convert.ToInt32(number), length);
        }

        private string GetMaskedString(int value, int length)
        {
            // The pattern is length zeros, such as "00000" for 5, which turns 42 into "00042"; a
            // longer number keeps all its digits.
            string tempValue = string.Empty.PadLeft(length, '0');
            tempValue = value.ToString(tempValue);

            return tempValue;
        }

        /// <summary>Ottiene o imposta il valore per il controllo</summary>
		public string Number
		{
			get
			{
				// A blank box or a lone minus reads as an empty string; otherwise the grouping is
				// parsed away, so 12,34,567 reads back as 1234567.
				if (base.Text.Trim().Length == 0 || base.Text.Trim() == "-")
                    return string.Empty;
                return double.Parse(base.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowLeadingSign).ToString();
			}
			set
			{
                // Unlike the Text setter, this setter applies no FixedLength padding.
                if (IsValid(value, true))
                    base.Text = GetFormattedText(value);
            }
        }

        /// <summary>Ottiene o imposta il valore per il controllo</summary>
        public string Value
        {
            get
            {
                return this.Number;
            }
            set
            {
                this.Number = value;
            }
        }

		private bool IsMinMaxValid(decimal val)
		{			
			// Only the upper bound is tested, and only while MaxValue is non-zero: with MaxValue
			// 100, 150 fails and -500 passes.
			if (_maxValue != 0)
				if (val > _maxValue)
					return false;
			return true;
		}

		private bool IsValid(string val, bool user)
		{
			bool valid = true;

			// Empty text is valid, so the box can be cleared.
			if(val.Length.Equals(0))
                return valid;

			// Validazione per l'inserimento di "-" in un control
			// che ammette valori negativi, altrimenti la digitazione
			// non e' possibile poiche' il metodo tenta di parsificare
			// il numero
			if(user)
				if(val.Equals("-"))
                    return valid;

			try
			{
				// A value outside the enum skips the switch and leaves the text valid.
				if(Enum.IsDefined(typeof(NumEditType), this._mInpType))
				{
					switch(this._mInpType)
					{
						case NumEditType.Currency:
							decimal conv_valuta = decimal.Parse(val, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
								                                   NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint |
																NumberStyles.AllowThousands | NumberStyles.AllowExponent);
							// At most two digits may follow the first '.': 12.34 passes and 12.345
							// fails.
							int index = val.IndexOf(".");
							if(index != -1)
								valid = val.Substring(index).Length <= 3;
							valid = valid && IsMinMaxValid(conv_valuta);
							break;
						case NumEditType.Single:
							float conv_single = float.Parse(val, NumberStyles.Float);
							// Conversion to decimal throws for magnitudes outside decimal's range,
							// and the catch below turns that into invalid.
							valid = IsMinMaxValid(Convert.ToDecimal(conv_single));
							break;
						case NumEditType.Double:
							double conv_double = double.Parse(val, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
								                                    NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint |
																	NumberStyles.AllowThousands | NumberStyles.AllowExponent);
							valid = IsMinMaxValid(Convert.ToDecimal(conv_double));
							break;
						case NumEditType.Decimal:
							decimal conv_decimal = decimal.Parse(val, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
								                                    NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint |
																	NumberStyles.AllowThousands | NumberStyles.AllowExponent);
							valid = IsMinMaxValid(conv_decimal);
							break;
						case NumEditType.SmallInteger:
							// A value beyond the short range, such as 40000, throws and is caught
							// as invalid; no decimal point or exponent is allowed.
							short conv_int16 = short.Parse(val, NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands);
							valid = IsMinMaxValid(conv_int16);
							break;
						case NumEditType.Integer:
							// Only a sign and grouping commas are allowed, so 1.5 is rejected.
							int conv_int32 = int.Parse(val, NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands);
							valid = IsMinMaxValid(conv_int32);
							break;
						case NumEditType.LargeInteger:
							long conv_int64 = long.Parse(val, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
								                                 NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint |
																 NumberStyles.AllowThousands | NumberStyles.AllowExponent);
							valid = IsMinMaxValid(conv_int64);
							break;
						default:
							throw new ApplicationException();
					}
				}
			}
			catch
			{
				// Every parse failure or overflow in any branch ends here as invalid instead of
				// propagating.
				valid = false;
			}

			return valid;
		}

		/// <summary>Permette o nega il paste dalla clipboard 
        /// di un valore non accettabile</summary>
		/// <param name="msg">Messagio Windows</param>
		/// <param name="keyData">Chiave premuta</param>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool VirtualControlKey = keyData == (Keys.V | Keys.Control);
            bool VirtualShortKey = keyData == (Keys.Insert | Keys.Shift);

            if (VirtualControlKey || VirtualShortKey)
            {
                IDataObject idSource = Clipboard.GetDataObject();

                // Builds the text as it would be after the pasted text replaces the current
                // selection.
                string testText = base.Text.Substring(0, this.SelectionStart) +
                    (string)idSource.GetData(DataFormats.Text) +
                    base.Text.Substring(this.SelectionStart + base.SelectionLength);

                // Returning true marks the key as handled, so the paste never reaches the box.
                if (!this.IsValid(testText, true))
                    return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

		/// <summary>Gestisce il focus sul control</summary>
		/// <param name="eventArgs">Event args</param>
        protected override void OnLeave(EventArgs eventArgs)
		{
			string valFocus=this.Text;
			// Commas are stripped so the text can be revalidated and regrouped from scratch.
			string numToConv = valFocus.Replace(",",string.Empty);
			if(!numToConv.Length.Equals(0))
			{
                // The checks run in order: a lone minus is kept, invalid text reverts to
                // DefaultValue, any zero becomes "0", and only plain digits with an optional
                // fraction are regrouped, while other valid forms such as exponents stay as typed.
                if (numToConv.Trim() == ("-"))
                    base.Text = "-";
                else if (!IsValid(numToConv, true))
                    base.Text = _defaultValue;
                else if (double.Parse(numToConv).Equals(0.0d))
                    base.Text = "0";
                else if (Regex.IsMatch(numToConv, @"^-?\d+(\.\d*)?$"))
                    base.Text = GetFormattedText(numToConv);
			}
			else
                base.Text = _defaultValue;
            base.OnLeave(eventArgs);
		}

		/// <summary>Gestisce i tasti premuti da tastiera
		/// e applica il filtro su quelli validi</summary>
		/// <param name="eventArgs">Event args</param>
        protected override void OnKeyPress(KeyPressEventArgs eventArgs)
		{
            // For a single character the pattern accepts a minus, a digit, a point or any non-word
            // character such as Backspace; letters and underscore fail and become the null
            // character.
            if (Regex.IsMatch(eventArgs.KeyChar.ToString(), @"^-|\d|\.|\B$"))
            {
                char token = eventArgs.KeyChar;
                // Control characters skip validation, so editing keys keep working.
                if (!char.IsControl(token))
                {
                    if (token.ToString().Length.Equals(0))
                    {
                        eventArgs.Handled = true;
                        return;
                    }

                    // The typed character replaces the selection, so overwriting a selection is
                    // checked as a whole.
                    string testVal =
                        this.Text.Substring(0, this.SelectionStart) +
                        token.ToString() +
                        this.Text.Substring(this.SelectionStart + this.SelectionLength);

                    // Setting Handled stops the character from being inserted and leaves the text
                    // unchanged.
                    if (!IsValid(testVal, true))
                        eventArgs.Handled = true;
                }
            }
            else
            {
                eventArgs.KeyChar = (char)0;
            }

            base.OnKeyPress(eventArgs);
        }

		/// <summary>Clean up any resources being used.</summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
