/// <summary>
/// The identifier codes of the session's item. A code that is null is one the item does not
/// have, and ProfileEditForm leaves its field disabled; a new session has all four, each empty.
/// </summary>
public sealed class ItemIdentifiers
{
	private Identifier alternativeCode = new Identifier();

	private Identifier barcode = new Identifier();

	private Identifier internalNumber = new Identifier();

	private Identifier serialNumber = new Identifier();

	public Identifier GetAlternativeCode()
	{
		return this.alternativeCode;
	}

	public Identifier GetBarcode()
	{
		return this.barcode;
	}

	public Identifier GetInternalNumber()
	{
		return this.internalNumber;
	}

	public Identifier GetSerialNumber()
	{
		return this.serialNumber;
	}
}
