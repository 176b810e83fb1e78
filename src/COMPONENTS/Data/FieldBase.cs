/*
 * Holds one column's value as the CLR type its FieldType picks. Text from controls is converted in
 * the current culture and other values through Convert. Output formats dates in the current
 * culture and other formattable values in the invariant one. Value changes only through SetValue,
 * so a stored value has passed its type's conversion or is null, and DateField fixes a display
 * format when it is built.
 */
using System;
using System.Globalization;

namespace COMPONENTS.Data {
	// A column of a record: its value, kept as the CLR value of its FieldType.
	public class FieldBase {
		public FieldBase(string Name, FieldType FieldType) {
			this.Name = Name;
			this.FieldType = FieldType;
		}

		public string Name { get; private set; }
		public FieldType FieldType { get; private set; }
		public int Size { get; set; }
		public bool IsKey { get; set; }
		public bool AutoIncrement { get; set; }
		public bool Required { get; set; }
		public bool Computed { get; set; }
		public object Value { get; private set; }

		public object GetValue() { return Value; }

		public string GetFormattedValue() { return GetFormattedValue(null); }

		// Dates in the current culture (or the given format), numbers with a decimal point.
		public string GetFormattedValue(string Format) {
			// A null value, including one set from DBNull or from blank non-text input, shows as
			// empty text.
			if (Value == null) return "";
			if (Value is DateTime) return ((DateTime)Value).ToString(Format ?? "G", CultureInfo.CurrentCulture);
			// Numbers are formatted invariantly, so 1234.5m with no format gives "1234.5" whatever
			// the current culture.
			if (Value is IFormattable) return ((IFormattable)Value).ToString(Format, CultureInfo.InvariantCulture);
			return Value.ToString();
		}

		// Converts a value from a control, a grid or the database; throws FormatException on a bad one.
		public void SetValue(object NewValue) {
			var text = NewValue as string;
			// Non-text types are trimmed so " 12 " parses, while String and Memo keep their spaces
			// and an empty string stays "" for them.
			if (text != null && FieldType != FieldType.String && FieldType != FieldType.Memo) text = text.Trim();
			if (NewValue == null || NewValue is DBNull || (text == "" && FieldType != FieldType.String && FieldType != FieldType.Memo)) {
				Value = null;
				return;
			}
			switch (FieldType) {
				case FieldType.Integer:
					Value = text != null ? int.Parse(text, NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.CurrentCulture) : Convert.ToInt32(NewValue);
					break;
				case FieldType.Long:
					Value = text != null ? long.Parse(text, NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.CurrentCulture) : Convert.ToInt64(NewValue);
					break;
				case FieldType.Double:
					decimal number;
					// Double is stored as decimal. Text tries the current culture first and then
					// the invariant one, so "2.5" still gives 2.5m where the comma is the decimal
					// separator.
					if (text == null) Value = Convert.ToDecimal(NewValue);
					else if (decimal.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out number)) Value = number;
					else Value = decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
					break;
				case FieldType.Boolean:
					Value = text == "1" || (text != "0" && Convert.ToBoolean(NewValue, CultureInfo.InvariantCulture));
					break;
				case FieldType.Date:
					Value = text != null ? DateTime.Parse(text, CultureInfo.CurrentCulture) : Convert.ToDateTime(NewValue);
					break;
				case FieldType.Blob:
					Value = NewValue;
					break;
				default:
					Value = Convert.ToString(NewValue, CultureInfo.CurrentCulture);
					break;
			}
		}
	}

	// A date shown in a given format.
	public class DateField : FieldBase {
		readonly string format;

		public DateField(string Name, string Format, DateTime Value) : base(Name, FieldType.Date) {
			format = Format;
			SetValue(Value);
		}

		/// <summary>
		/// This hides rather than overrides, so only a DateField-typed reference gets the stored
		/// format; through FieldBase the date shows as "G".
		/// </summary>
		public new string GetFormattedValue() { return GetFormattedValue(format); }
	}
}
