/// <summary>
/// Checks the identifier codes typed in ProfileEditForm. The same check runs on every field, so
/// the kind of a code is read from the code itself: one made only of digits and 8 (EAN-8), 12
/// (UPC-A) or 13 (EAN-13) long is an EAN/UPC number and must end with its check digit. Every
/// other code is valid.
/// </summary>
public sealed class CodeValidator
{
	/// <summary>
	/// The check digit makes the weighted sum a multiple of 10; weights 3 and 1 alternate leftwards
	/// from the digit before it. Example: 400638133393 sums to 89, so 4006381333931 is valid and
	/// 4006381333932 is not.
	/// </summary>
	public bool IsValid(string code)
	{
		if (code.Length != 8 && code.Length != 12 && code.Length != 13)
		{
			return true;
		}
		foreach (char c in code)
		{
			if (c < '0' || c > '9')
			{
				return true;
			}
		}
		int sum = 0;
		int weight = 3;
		for (int i = code.Length - 2; i >= 0; i--)
		{
			sum += (code[i] - '0') * weight;
			weight = 4 - weight;
		}
		return (10 - sum % 10) % 10 == code[code.Length - 1] - '0';
	}
}
