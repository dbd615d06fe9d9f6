/*
 * Lists number-format categories with implicit values in declaration order, from General 0 to
 * Custom 10.
 */
namespace NewGantt
{
	public enum Category
	{
		General,
		Number,
		Currency,
		Accounting,
		Date,
		Time,
		Percentage,
		Fraction,
		Scientific,
		Text,
		Custom
	}
}
