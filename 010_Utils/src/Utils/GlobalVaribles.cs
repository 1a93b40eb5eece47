/*
 * Keeps process-wide static fonts and a calendar mode shared by all callers; each font is created
 * as 9-point Arial on first read unless a setter stored one earlier.
 */
namespace Utils
{
	public class GlobalVaribles
	{
		private static System.Drawing.Font labelFont;
		private static System.Drawing.Font buttonFont;
		private static System.Drawing.Font checkBoxFont;
		private static System.Drawing.Font sysDefaultFont;

		public static bool UseCustomizedFont = true;

		public static System.Drawing.Font LabelFont
		{
			get
			{
				if (labelFont == null)
				{
					labelFont = new System.Drawing.Font("Arial", 9, System.Drawing.GraphicsUnit.Point);
				}

				return labelFont;
			}
			// Setting null makes the next read create a new default font.
			set { labelFont = value; }
		}

		public static System.Drawing.Font ButtonFont
		{
			get
			{
				if (buttonFont == null)
				{
					// Reads the field, not LabelFont, so it reuses the label font only if that was
					// already read or set, making both properties return one Font instance;
					// otherwise it creates a separate one.
					buttonFont = labelFont ?? new System.Drawing.Font("Arial", 9, System.Drawing.GraphicsUnit.Point);
				}

				return buttonFont;
			}
			set { buttonFont = value; }
		}

		public static System.Drawing.Font CheckBoxFont
		{
			get
			{
				if (checkBoxFont == null)
				{
					checkBoxFont = new System.Drawing.Font("Arial", 9, System.Drawing.GraphicsUnit.Point);
				}

				return checkBoxFont;
			}
			set { checkBoxFont = value; }
		}

		public static System.Drawing.Font DefaultFont
		{
			get
			{
				if (sysDefaultFont == null)
				{
					sysDefaultFont = new System.Drawing.Font("Arial", 9, System.Drawing.GraphicsUnit.Point);
				}

				return sysDefaultFont;
			}
			set { sysDefaultFont = value; }
		}

		public static UserControls.CalendarType CalendarMode = UserControls.CalendarType.Type_IR;
	}
}
