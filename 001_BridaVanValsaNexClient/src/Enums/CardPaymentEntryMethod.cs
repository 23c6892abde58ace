namespace BridaVan.ValsaNex.Client.Enums
{
    public enum CardPaymentEntryMethod
    {
        /// <summary>
        /// Values start at one, so a zero entry method is unnamed; member names stay uppercase as
        /// written.
        /// </summary>
        NotSet = 1,
        SWIPED = 2, // Credit or debit card magnetic stripe
        ON_FILE = 3, // A credit, debit, or gift card on file
        KEYED = 4, // Manually keyed credit or debit card
        EMV = 5, // Inserted an EMV credit or debit card
        CONTACTLESS = 6, // Tapped a contactless credit or debit card or an Apple Pay / Samsung Pay token
    }
}
