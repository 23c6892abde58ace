// Stands in for the data behind the app's own API, Square's back end and the sign-in providers: state in memory, rows shaped as the client's JSON.
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace ValsaNexServer;

// The client's enums, same numbers (sent and read as ints).
public enum AuthTokenProvider { NotSet = 0, Square = 1, Facebook = 2, Instagram = 3, LinkedIn = 4 }
public enum ErrorType { Generic = 0, Unauthorized = 1, ExpiredSubscription = 2, UnauthorizedSquare = 3 }
public enum SubscriptionFormStatus { NotSet = 0, Active = 1, Expired = 2, Submitted = 3, FailedSubscriptionValidation = 4 }
public enum SubscriptionProcessorType { NotSet = 0, Google = 1, IOS = 2 }
public enum SubscriptionRecurrence { Monthly = 1 }
public enum AppointmentColor { NotSet = 0, Red = 1, Blue = 2, Green = 3, Purple = 4 }
public enum Currency { NotSet = 0, USD = 1, CAD = 2, AUD = 3, GBP = 4 }
public enum SquareTenderType { NotSet = 1, Cash = 2, Card = 3 }
public enum CardBrand { NotSet = 1, Other = 2, Visa = 3, MasterCard = 4, AmericanExpress = 5, Discover = 6, DiscoverDiners = 7, JCB = 8, ChinaUnionPay = 9, SquareGiftCard = 10 }
public enum CardPaymentStatus { NotSet = 1, Authorized = 2, Captured = 3, Voided = 4, Failed = 5 }
public enum CardPaymentEntryMethod { NotSet = 1, SWIPED = 2, ON_FILE = 3, KEYED = 4, EMV = 5, CONTACTLESS = 6 }
public enum RefundStatus { NotSet = 1, PENDING = 2, APPROVED = 3, REJECTED = 4, FAILED = 5 }

public class Error
{
    public string Title { get; set; }
    public string Message { get; set; }
    public ErrorType Type { get; set; }
}

/// <summary>A token handed out by a provider stand-in for a named user (or merchant, for Square).</summary>
public class IssuedToken
{
    public AuthTokenProvider Provider { get; set; }
    public string UserName { get; set; }
    public string UserId { get; set; }
    public string AccessToken { get; set; }
}

public class Account
{
    public Guid GUID { get; set; }
    public string BusinessName { get; set; }
    public string Email { get; set; }
    public string Phone { get; set; }
    public string Secret { get; set; }
    public DateTime Modified { get; set; }
    public SubscriptionFormStatus SubscriptionFormStatus { get; set; }

    // Server side only: the login that owns the account and its subscription.
    [JsonIgnore] public AuthTokenProvider LoginProvider { get; set; }
    [JsonIgnore] public string LoginUserId { get; set; }
    [JsonIgnore] public SubscriptionForm SubscriptionForm { get; set; }
}

public class SubscriptionForm
{
    public Guid AccountGUID { get; set; }
    public SubscriptionProcessorType SubscriptionProcessorType { get; set; }
    public string Receipt { get; set; }
    public DateTime ExpiredDate { get; set; }
    public int Price { get; set; }
    public SubscriptionRecurrence Recurrence { get; set; }
    public DateTime StatusDate { get; set; }
    public SubscriptionFormStatus Status { get; set; }
    public string AndroidProductId { get; set; }
    public string IOSProductId { get; set; }
    public DateTime Modified { get; set; }
}

public class Customer
{
    public Guid GUID { get; set; }
    public Guid AccountGUID { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Phone { get; set; }
    public string Email { get; set; }
    public string Notes { get; set; }
    public bool IsActive { get; set; }
    public DateTime Modified { get; set; }
    public bool HasImage { get; set; }
    public string SquareId { get; set; }
}

/// <summary>The client also sends its Customer object along; it is not kept.</summary>
public class Appointment
{
    public Guid GUID { get; set; }
    public Guid AccountGUID { get; set; }
    public Guid CustomerGUID { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
    public string Notes { get; set; }
    public AppointmentColor Color { get; set; }
    public bool IsActive { get; set; }
    public DateTime Modified { get; set; }
}

public class SquareLocation
{
    public string SquareId { get; set; }
    public string merchant_id { get; set; }
    public string name { get; set; }
    public string timezone { get; set; }
    public Currency currency { get; set; }
    public bool IsActive { get; set; }
    public DateTime Created { get; set; }
}

public class SquareTender
{
    public string SquareId { get; set; }
    public string merchant_id { get; set; }
    public string location_id { get; set; }
    public string transaction_id { get; set; }
    public string customer_id { get; set; }
    public DateTime created_at { get; set; }
    public string note { get; set; }
    public int amount_money { get; set; }
    public Currency amount_currency { get; set; }
    public int processing_fee_money { get; set; }
    public Currency processing_fee_currency { get; set; }
    public SquareTenderType type { get; set; }
    public string square_card_id { get; set; }
    public CardBrand card_brand { get; set; }
    public string card_last_4 { get; set; }
    public int card_exp_month { get; set; }
    public int card_exp_year { get; set; }
    public string card_holder_name { get; set; }
    public CardPaymentStatus card_status { get; set; }
    public CardPaymentEntryMethod card_entry_method { get; set; }
    public DateTime display_date { get; set; }
    public DateTime Modified { get; set; }
    [JsonIgnore] public string ClientTransactionId { get; set; }
}

public class SquareRefund
{
    public string SquareId { get; set; }
    public string merchant_id { get; set; }
    public string location_id { get; set; }
    public string transaction_id { get; set; }
    public string tender_id { get; set; }
    public DateTime created_at { get; set; }
    public string reason { get; set; }
    public int amount_money { get; set; }
    public Currency amount_currency { get; set; }
    public RefundStatus status { get; set; }
    public int processing_fee_money { get; set; }
    public Currency processing_fee_currency { get; set; }
    public DateTime display_date { get; set; }
    public DateTime Modified { get; set; }
    [JsonIgnore] public string IdempotencyKey { get; set; }
}

/// <summary>Body of POST /api/Square/Refunds (the client's SquareIssueRefund).</summary>
public class SquareIssueRefund
{
    public string idempotency_key { get; set; }
    public string tender_id { get; set; }
    public string transaction_id { get; set; }
    public string location_id { get; set; }
    public int amount { get; set; }
    public Currency currency { get; set; }
    public string reason { get; set; }
}

/// <summary>Body of POST /square/charges (what the Point of Sale app stand-in records).</summary>
public class SquareCharge
{
    public string merchant_id { get; set; }
    public string location_id { get; set; }
    public int amount { get; set; }
    public string currency_code { get; set; }
    public string customer_id { get; set; }
    public string note { get; set; }
}

/// <summary>
/// Everything the stand-in knows. Handlers hold the lock on this object while they work;
/// read it from a test with <see cref="Read{T}"/> (or lock on it yourself).
/// </summary>
public class ServerState
{
    public List<IssuedToken> Tokens { get; } = new();
    public List<Account> Accounts { get; } = new();
    public List<Customer> Customers { get; } = new();
    public List<Appointment> Appointments { get; } = new();
    public List<SquareLocation> Locations { get; } = new();
    public List<SquareTender> Tenders { get; } = new();
    public List<SquareRefund> Refunds { get; } = new();

    public T Read<T>(Func<ServerState, T> read)
    {
        lock (this) return read(this);
    }

    /// <summary>The provider's id for a user name: the same name always gives the same id (for Square: the merchant id).</summary>
    public static string ProviderUserId(AuthTokenProvider provider, string userName)
    {
        var hash = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(provider + ":" + userName)))[..12];
        return provider switch
        {
            AuthTokenProvider.Square => "M" + hash,
            AuthTokenProvider.Facebook => "fb" + hash.ToLowerInvariant(),
            AuthTokenProvider.Instagram => "ig" + hash.ToLowerInvariant(),
            _ => "li" + hash.ToLowerInvariant(),
        };
    }

    public static string NewId(string prefix) => prefix + Guid.NewGuid().ToString("N")[..12].ToUpperInvariant();

    /// <summary>A new token for the user; earlier ones stay valid.</summary>
    public IssuedToken IssueToken(AuthTokenProvider provider, string userName)
    {
        var token = new IssuedToken
        {
            Provider = provider,
            UserName = userName,
            UserId = ProviderUserId(provider, userName),
            AccessToken = "tok-" + Guid.NewGuid().ToString("N"),
        };
        lock (this) Tokens.Add(token);
        return token;
    }

    /// <summary>The token if that provider issued it (and, if userId is given, for that user); else null.</summary>
    public IssuedToken FindToken(AuthTokenProvider provider, string accessToken, string userId = null)
    {
        if (string.IsNullOrEmpty(accessToken))
            return null;
        lock (this)
            return Tokens.FirstOrDefault(t => t.Provider == provider && t.AccessToken == accessToken
                                              && (userId == null || t.UserId == userId));
    }

    /// <summary>Creates a location of the merchant named merchantName (name, currency, timezone taken from the given one).</summary>
    public SquareLocation AddLocation(string merchantName, SquareLocation location)
    {
        var added = new SquareLocation
        {
            SquareId = NewId("L"),
            merchant_id = ProviderUserId(AuthTokenProvider.Square, merchantName),
            name = location.name,
            timezone = location.timezone,
            currency = location.currency == Currency.NotSet ? Currency.USD : location.currency,
            IsActive = true,
            Created = DateTime.UtcNow,
        };
        lock (this) Locations.Add(added);
        return added;
    }

    /// <summary>Records a card tender as the Point of Sale app would; null if the location is not the merchant's.</summary>
    public SquareTender Charge(SquareCharge charge)
    {
        lock (this)
        {
            var location = Locations.FirstOrDefault(l => l.SquareId == charge.location_id && l.merchant_id == charge.merchant_id);
            if (location == null)
                return null;
            var currency = Enum.TryParse<Currency>(charge.currency_code, true, out var c) && c != Currency.NotSet ? c : location.currency;
            var now = DateTime.UtcNow;
            var tender = new SquareTender
            {
                SquareId = NewId("T"),
                merchant_id = location.merchant_id,
                location_id = location.SquareId,
                transaction_id = NewId("X"),
                ClientTransactionId = NewId("CT"),
                customer_id = string.IsNullOrEmpty(charge.customer_id) ? null : charge.customer_id,
                created_at = now,
                note = charge.note,
                amount_money = charge.amount,
                amount_currency = currency,
                processing_fee_money = 0,
                processing_fee_currency = currency,
                type = SquareTenderType.Card,
                square_card_id = NewId("CARD"),
                card_brand = CardBrand.Visa,
                card_last_4 = "1111",
                card_exp_month = 12,
                card_exp_year = now.Year + 3,
                card_status = CardPaymentStatus.Captured,
                card_entry_method = CardPaymentEntryMethod.KEYED,
                display_date = LocalTime(location.timezone, now),
                Modified = now,
            };
            Tenders.Add(tender);
            return tender;
        }
    }

    /// <summary>Wall time (no offset) in the location's time zone; the machine's own zone if it has none or an unknown one.</summary>
    public static DateTime LocalTime(string timezone, DateTime utc)
    {
        var zone = !string.IsNullOrEmpty(timezone) && TimeZoneInfo.TryFindSystemTimeZoneById(timezone, out var z) ? z : TimeZoneInfo.Local;
        return DateTime.SpecifyKind(TimeZoneInfo.ConvertTimeFromUtc(utc, zone), DateTimeKind.Unspecified);
    }
}
