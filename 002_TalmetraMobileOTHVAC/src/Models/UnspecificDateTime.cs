/*
 * Holds a date and time as separate year, month, day and time-of-day parts, with no kind or
 * offset. It converts to and from DateTime implicitly, and TypeDescriptor conversion reaches it
 * through UnspecificDateTimeConverter. Equality compares the four parts directly, while ordering,
 * CompareTo and subtraction go through DateTime, where an empty or null value becomes
 * DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace Talmetra.Mobile.OTHVAC.Models
{
    [TypeConverter(typeof(UnspecificDateTimeConverter))]
    public class UnspecificDateTime : IComparable<UnspecificDateTime>
    {
        protected internal UnspecificDateTime() { }
        protected internal UnspecificDateTime(DateTime value) : this((DateTime?)value) { }
        /// <summary>
        /// A null input leaves every part at zero, which HasValue reports as empty.
        /// </summary>
        protected internal UnspecificDateTime(DateTime? value) : this()
        {
            if (!value.HasValue) return;
            Year = value.Value.Year;
            Month = value.Value.Month;
            Day = value.Value.Day;
            Time = value.Value.TimeOfDay;
        }

        public int Year { get; set; }
        public int Month { get; set; }
        public int Day { get; set; }
        public TimeSpan Time { get; set; }

        /// <summary>
        /// True when any date part is non-zero; with no date parts there is no value, whatever the
        /// time.
        /// </summary>
        public bool HasValue()
        {
            return Year + Month + Day > 0;
        }

        public static implicit operator UnspecificDateTime(DateTime inner)
        {
            return new UnspecificDateTime(inner);
        }

        public static implicit operator UnspecificDateTime(DateTime? inner)
        {
            return new UnspecificDateTime(inner);
        }

        public static implicit operator DateTime(UnspecificDateTime outer)
        {
            // Empty or null becomes DateTime.MinValue, and parts below a millisecond are dropped.
            // An impossible part, such as Month 13, makes the DateTime constructor throw.
            return outer?.HasValue() == true ? new DateTime(outer.Year, outer.Month, outer.Day, outer.Time.Hours, outer.Time.Minutes, outer.Time.Seconds, outer.Time.Milliseconds) : DateTime.MinValue;
        }
        public static implicit operator DateTime?(UnspecificDateTime outer)
        {
            // Unlike the conversion above, this one turns empty or null into null rather than
            // MinValue.
            return outer?.HasValue() == true ? (DateTime?)((DateTime)outer) : null;
        }

        public static bool operator ==(UnspecificDateTime a, UnspecificDateTime b)
        {
            if (ReferenceEquals(a, b)) return true;
            // ReferenceEquals has already caught the case where both are null, so here exactly one
            // side is null.
            if (a is null || b is null) return false;
            return a.Year == b.Year && a.Month == b.Month && a.Day == b.Day && a.Time == b.Time;
        }
        public static bool operator !=(UnspecificDateTime a, UnspecificDateTime b)
        {
            return !(a == b);
        }
        /// <summary>
        /// Compares as DateTime, so null and empty both count as MinValue. As a result, null &gt;
        /// empty is false even though null == empty is also false.
        /// </summary>
        public static bool operator >(UnspecificDateTime a, UnspecificDateTime b)
        {
            return (DateTime)a > (DateTime)b;
        }
        public static bool operator <(UnspecificDateTime a, UnspecificDateTime b)
        {
            return (DateTime)a < (DateTime)b;
        }
        public static TimeSpan operator -(UnspecificDateTime a, UnspecificDateTime b)
        {
            return (DateTime)a - (DateTime)b;
        }

        public override bool Equals(object obj)
        {
            // A value of another type, or null, becomes null through as, and null never equals
            // this.
            return obj as UnspecificDateTime == this ;
        }

        public override int GetHashCode()
        {
            // ToString covers the same four parts that == compares, so equal values hash alike.
            return ToString().GetHashCode();
        }
        public override string ToString()
        {
            // The parts print without padding, for example Month 3 as 3, and Time uses TimeSpan's
            // own format.
            return $"{Year}-{Month}-{Day} {Time}";
        }

        public int CompareTo(UnspecificDateTime other)
        {
            DateTime a = (DateTime)this;
            // A null other converts to MinValue rather than throwing.
            return a.CompareTo((DateTime)other);
        }
    }

    public class UnspecificDateTimeConverter : TypeConverter
    {
        static readonly IEnumerable<Type> ConversionTypes = new[]
        {
            typeof(string),
            typeof(DateTime),
            typeof(DateTime?)
        };

        private static UnspecificDateTime Convert(object value)
        {
            if (value is string stringValue)
            {
                // A null format provider means parsing uses the current culture. A result equal to
                // DateTime.MinValue is treated as empty and, like unparseable text, gives null.
                if (!string.IsNullOrEmpty(stringValue) && DateTime.TryParse(stringValue, null, DateTimeStyles.None, out DateTime result) && result > DateTime.MinValue)
                    return new UnspecificDateTime(result);

                return null;
            }
            if (value is DateTime dateTime)
            {
                return new UnspecificDateTime(dateTime);
            }
            // A boxed DateTime? that has a value arrives as a DateTime and is handled above. Other
            // types give null.
            return null;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (ConversionTypes.Contains(sourceType)) return true;

            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (ConversionTypes.Contains(value.GetType()))
                return Convert(value);

            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Refuses string explicitly, so the base converter's string conversion is never
            // offered.
            if (destinationType == typeof(string)) return false;
            if (destinationType == typeof(DateTime) || Nullable.GetUnderlyingType(destinationType) == typeof(DateTime)) return true;

            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// A value that is not an UnspecificDateTime becomes null through as, and so comes out as
        /// MinValue or null.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The DateTime and nullable DateTime that CanConvertTo accepts go through the implicit
            // operators; anything else goes to the base converter.
            if (destinationType == typeof(DateTime)) return (DateTime)(value as UnspecificDateTime);
            if (Nullable.GetUnderlyingType(destinationType) == typeof(DateTime)) return (DateTime?)(value as UnspecificDateTime);

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
