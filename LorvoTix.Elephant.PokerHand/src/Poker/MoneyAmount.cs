using System;
using System.Globalization;

namespace LorvoTix.Elephant.Poker
{
	/// <summary>
	/// An amount of money in cents (hundredths of the currency); amounts order by their size.
	/// </summary>
	public struct MoneyAmount : IComparable
	{
		public MoneyAmount(Currency currency, long amount) : this()
		{
			Currency = currency;
			Amount = amount;
		}

		public long Amount { get; set; }

		public Currency Currency { get; set; }

		public int CompareTo(object obj)
		{
			return Amount.CompareTo(((MoneyAmount)obj).Amount);
		}

		/// <summary>
		/// Adds two amounts of one currency.
		/// </summary>
		public static MoneyAmount operator +(MoneyAmount left, MoneyAmount right)
		{
			if (left.Currency != right.Currency)
			{
				throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Cannot add {0} to {1}.", right.Currency, left.Currency));
			}

			return new MoneyAmount(left.Currency, left.Amount + right.Amount);
		}

		/// <summary>
		/// Gets the amount with its currency sign, such as "$1.80" or "-€12.00".
		/// </summary>
		public string ToHumanReadableString()
		{
			string sign = Currency == Currency.Dollar ? "$" : Currency == Currency.Euro ? "€" : string.Empty;
			return (Amount < 0 ? "-" : string.Empty) + sign + (Math.Abs(Amount) / 100m).ToString("N2", CultureInfo.CurrentCulture);
		}

		public override string ToString()
		{
			return ToHumanReadableString();
		}
	}
}
