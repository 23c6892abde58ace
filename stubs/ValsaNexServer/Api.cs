// Stands in for the app's own API under /api (Settings.APIUrl): accounts, subscription, customers, appointments and the Square calls.
using System.Globalization;
using Newtonsoft.Json;

namespace ValsaNexServer;

static class Api
{
    static readonly Error None = null;

    /// <summary>What a call needs of its caller besides a valid login.</summary>
    enum Need { AccountOrNew, Account, Subscription }

    sealed class Caller
    {
        public ServerState State;
        public Account Account;
        public string MerchantId; // null without valid Square headers
    }

    public static void Map(WebApplication app)
    {
        var api = app.MapGroup("/api");

        api.MapGet("/Accounts/SubscriptionForm", (HttpRequest r, ServerState s) =>
            Call(r, s, Need.AccountOrNew, (c, _) => new { SubscriptionForm = c.Account.SubscriptionForm, Error = None }));
        api.MapPost("/Accounts/SubscriptionForm", (HttpRequest r, ServerState s) =>
            Call(r, s, Need.AccountOrNew, Subscribe));

        api.MapGet("/Accounts", (HttpRequest r, ServerState s) =>
            Call(r, s, Need.Account, (c, _) => new { Account = c.Account, Error = None }));
        api.MapPut("/Accounts", (HttpRequest r, ServerState s) =>
            Call(r, s, Need.Subscription, SaveAccount));

        api.MapGet("/Customers", (HttpRequest r, ServerState s, string lastModifiedDate) =>
            Call(r, s, Need.Subscription, (c, _) => new
            {
                Customers = s.Customers.Where(x => x.AccountGUID == c.Account.GUID && x.Modified > ParseDate(lastModifiedDate)).ToList(),
                Error = None,
            }));
        api.MapPost("/Customers", (HttpRequest r, ServerState s) =>
            Call(r, s, Need.Subscription, (c, body) => new { Customer = SaveCustomer(c, body), Error = None }));
        api.MapPut("/Customers", (HttpRequest r, ServerState s) =>
            Call(r, s, Need.Subscription, (c, body) => { SaveCustomer(c, body); return new { Error = None }; }));

        api.MapGet("/Appointments", (HttpRequest r, ServerState s, string lastModifiedDate) =>
            Call(r, s, Need.Subscription, (c, _) => new
            {
                Appointments = s.Appointments.Where(x => x.AccountGUID == c.Account.GUID && x.Modified > ParseDate(lastModifiedDate)).ToList(),
                Error = None,
            }));
        api.MapPost("/Appointments", (HttpRequest r, ServerState s) =>
            Call(r, s, Need.Subscription, SaveAppointment));
        api.MapPut("/Appointments", (HttpRequest r, ServerState s) =>
            Call(r, s, Need.Subscription, SaveAppointment));

        api.MapGet("/Square/Locations", (HttpRequest r, ServerState s) =>
            Call(r, s, Need.Subscription, (c, _) => c.MerchantId == null
                ? Fail(ErrorType.UnauthorizedSquare, "Square is not connected")
                : new { Locations = s.Locations.Where(l => l.merchant_id == c.MerchantId).ToList(), Error = None }));
        api.MapGet("/Square/Transactions", (HttpRequest r, ServerState s, string lastTenderModifiedDate, string lastRefundModifiedDate) =>
            Call(r, s, Need.Subscription, (c, _) => c.MerchantId == null
                ? Fail(ErrorType.UnauthorizedSquare, "Square is not connected")
                : new
                {
                    SquareTransactions = new
                    {
                        Tenders = s.Tenders.Where(t => t.merchant_id == c.MerchantId && t.Modified > ParseDate(lastTenderModifiedDate)).ToList(),
                        Refunds = s.Refunds.Where(t => t.merchant_id == c.MerchantId && t.Modified > ParseDate(lastRefundModifiedDate)).ToList(),
                    },
                    Error = None,
                }));
        api.MapPost("/Square/Refunds", (HttpRequest r, ServerState s) =>
            Call(r, s, Need.Subscription, Refund));
    }

    /// <summary>Reads the body, finds the caller from the headers, and runs handle under the state lock.</summary>
    static async Task<IResult> Call(HttpRequest request, ServerState state, Need need, Func<Caller, string, object> handle)
    {
        var body = await new StreamReader(request.Body).ReadToEndAsync();
        object reply;
        lock (state)
            reply = Handle(request, state, need, body, handle);
        return Json(reply);
    }

    static object Handle(HttpRequest request, ServerState state, Need need, string body, Func<Caller, string, object> handle)
    {
        var headers = request.Headers;
        if (!short.TryParse(headers["LoginAuthTokenProvider"], out var providerNumber)
            || state.FindToken((AuthTokenProvider)providerNumber, headers["LoginAuthToken"], headers["LoginUserId"].ToString()) is not { } login)
            return Fail(ErrorType.Unauthorized, "Not signed in");

        var account = state.Accounts.FirstOrDefault(a => a.LoginProvider == login.Provider && a.LoginUserId == login.UserId);
        if (account == null)
        {
            if (need != Need.AccountOrNew)
                return Fail(ErrorType.Unauthorized, "No account for this login");
            account = NewAccount(state, login);
        }

        var form = account.SubscriptionForm;
        if (form.Status == SubscriptionFormStatus.Active && form.ExpiredDate <= DateTime.UtcNow)
        {
            form.Status = account.SubscriptionFormStatus = SubscriptionFormStatus.Expired;
            form.StatusDate = form.Modified = DateTime.UtcNow;
        }
        if (need == Need.Subscription && form.Status != SubscriptionFormStatus.Active)
            return Fail(ErrorType.ExpiredSubscription, "The subscription is not active");

        var square = state.FindToken(AuthTokenProvider.Square, headers["SquareAuthToken"], headers["SquareMerchantId"].ToString());
        return handle(new Caller { State = state, Account = account, MerchantId = square?.UserId }, body);
    }

    static Account NewAccount(ServerState state, IssuedToken login)
    {
        var now = DateTime.UtcNow;
        var account = new Account
        {
            GUID = Guid.NewGuid(),
            Modified = now,
            SubscriptionFormStatus = SubscriptionFormStatus.NotSet,
            LoginProvider = login.Provider,
            LoginUserId = login.UserId,
        };
        account.SubscriptionForm = new SubscriptionForm
        {
            AccountGUID = account.GUID,
            Price = 999,
            Recurrence = SubscriptionRecurrence.Monthly,
            StatusDate = now,
            Status = SubscriptionFormStatus.NotSet,
            AndroidProductId = "valsanex.monthly",
            IOSProductId = "valsanex.monthly",
            Modified = now,
        };
        state.Accounts.Add(account);
        return account;
    }

    static object Subscribe(Caller c, string body)
    {
        var sent = JsonConvert.DeserializeObject<SubscriptionForm>(body) ?? new SubscriptionForm();
        var form = c.Account.SubscriptionForm;
        var now = DateTime.UtcNow;
        form.SubscriptionProcessorType = sent.SubscriptionProcessorType;
        form.Receipt = sent.Receipt;
        form.StatusDate = form.Modified = now;
        if (string.IsNullOrEmpty(sent.Receipt))
            form.Status = SubscriptionFormStatus.FailedSubscriptionValidation;
        else
        {
            form.Status = SubscriptionFormStatus.Active;
            form.ExpiredDate = now.AddMonths(1);
        }
        c.Account.SubscriptionFormStatus = form.Status;
        return new { SubscriptionForm = form, Error = None };
    }

    static object SaveAccount(Caller c, string body)
    {
        var sent = JsonConvert.DeserializeObject<Account>(body);
        if (sent == null)
            return Fail(ErrorType.Generic, "No account sent");
        c.Account.BusinessName = sent.BusinessName;
        c.Account.Email = sent.Email;
        c.Account.Phone = sent.Phone;
        c.Account.Secret = sent.Secret;
        c.Account.Modified = DateTime.UtcNow;
        return new { Error = None };
    }

    /// <summary>Upsert by GUID; gives the customer a Square id when Square is connected and it has none.</summary>
    static Customer SaveCustomer(Caller c, string body)
    {
        var sent = JsonConvert.DeserializeObject<Customer>(body);
        var rows = c.State.Customers;
        var index = rows.FindIndex(x => x.GUID == sent.GUID && x.AccountGUID == c.Account.GUID);
        if (string.IsNullOrEmpty(sent.SquareId))
            sent.SquareId = index >= 0 && !string.IsNullOrEmpty(rows[index].SquareId) ? rows[index].SquareId
                : c.MerchantId != null ? ServerState.NewId("C-") : null;
        sent.AccountGUID = c.Account.GUID;
        sent.Modified = DateTime.UtcNow;
        if (index >= 0) rows[index] = sent; else rows.Add(sent);
        return sent;
    }

    static object SaveAppointment(Caller c, string body)
    {
        var sent = JsonConvert.DeserializeObject<Appointment>(body);
        var rows = c.State.Appointments;
        var index = rows.FindIndex(x => x.GUID == sent.GUID && x.AccountGUID == c.Account.GUID);
        sent.AccountGUID = c.Account.GUID;
        sent.Modified = DateTime.UtcNow;
        if (index >= 0) rows[index] = sent; else rows.Add(sent);
        return new { Error = None };
    }

    static object Refund(Caller c, string body)
    {
        if (c.MerchantId == null)
            return Fail(ErrorType.UnauthorizedSquare, "Square is not connected");
        var sent = JsonConvert.DeserializeObject<SquareIssueRefund>(body);
        var s = c.State;
        var done = s.Refunds.FirstOrDefault(x => x.IdempotencyKey == sent.idempotency_key && x.merchant_id == c.MerchantId);
        if (done != null)
            return new { SquareRefund = done, Error = None };

        var tender = s.Tenders.FirstOrDefault(t => t.SquareId == sent.tender_id && t.merchant_id == c.MerchantId);
        if (tender == null)
            return Fail(ErrorType.Generic, "Tender not found");
        var left = tender.amount_money - s.Refunds.Where(x => x.tender_id == tender.SquareId && x.status == RefundStatus.APPROVED).Sum(x => x.amount_money);
        if (sent.amount <= 0 || sent.amount > left)
            return Fail(ErrorType.Generic, $"The refund amount must be between 1 and {left}");

        var now = DateTime.UtcNow;
        var location = s.Locations.FirstOrDefault(l => l.SquareId == tender.location_id);
        var refund = new SquareRefund
        {
            SquareId = ServerState.NewId("R"),
            IdempotencyKey = sent.idempotency_key,
            merchant_id = tender.merchant_id,
            location_id = tender.location_id,
            transaction_id = tender.transaction_id,
            tender_id = tender.SquareId,
            created_at = now,
            reason = sent.reason,
            amount_money = sent.amount,
            amount_currency = tender.amount_currency,
            status = RefundStatus.APPROVED,
            processing_fee_money = 0,
            processing_fee_currency = tender.amount_currency,
            display_date = ServerState.LocalTime(location?.timezone, now),
            Modified = now,
        };
        s.Refunds.Add(refund);
        return new { SquareRefund = refund, Error = None };
    }

    static object Fail(ErrorType type, string message) =>
        new { Error = new Error { Title = "Error", Message = message, Type = type } };

    /// <summary>The client sends DateTime.ToString(CultureInfo.InvariantCulture); en-US is read too, and unreadable means "from the start".</summary>
    static DateTime ParseDate(string text)
    {
        if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)
            || DateTime.TryParse(text, CultureInfo.GetCultureInfo("en-US"), DateTimeStyles.None, out date))
            return date;
        return DateTime.MinValue;
    }

    public static IResult Json(object reply) => Results.Text(JsonConvert.SerializeObject(reply), "application/json", System.Text.Encoding.UTF8);
}
