namespace NorriDor.Data.External;

/// <summary>
/// A payment as the web API lists it under api/User/subscription; the app reads none of its fields.
/// </summary>
public class PaymentDto
{
}
