public enum PurchaseType
{
	Cash = 1,
}
