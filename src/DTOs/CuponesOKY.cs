/*
 * Holds one loyalty coupon redemption record read from a JSON service. Newtonsoft.Json maps each
 * camelCase JSON key onto a property through its JsonProperty attribute. Every field stays a
 * string, amounts and dates included, so callers must parse values before doing arithmetic or
 * comparisons.
 */
namespace ZalleVel.DTOs
{
    using Newtonsoft.Json;

    /// <summary>
    /// A key that is absent from the JSON leaves its property null, because every property is a
    /// string with no default.
    /// </summary>
    public class CuponesOKY
    {

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "exchangeCode")]
        public string ExchangeCode { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Because the amount is kept as text, an empty or malformed amount is not rejected during
        /// deserialization and only fails when it is parsed.
        /// </summary>
        [JsonProperty(PropertyName = "amountLocalCurrency")]
        public string AmountLocalCurrency { get; set; }

        [JsonProperty(PropertyName = "brand")]
        public string Brand { get; set; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        [JsonProperty(PropertyName = "exchangeDate")]
        public string ExchangeDate { get; set; }

        [JsonProperty(PropertyName = "confirmationCode")]
        public string ConfirmationCode { get; set; }

        [JsonProperty(PropertyName = "latamBranch")]
        public string LatamBranch { get; set; }

        [JsonProperty(PropertyName = "latamUser")]
        public string LatamUser { get; set; }

        [JsonProperty(PropertyName = "product")]
        public string Product { get; set; }

        [JsonProperty(PropertyName = "partialExchange")]
        public string PartialExchange { get; set; }

        [JsonProperty(PropertyName = "partialPreviousAmount")]
        public string PartialPreviousAmount { get; set; }

        [JsonProperty(PropertyName = "partialFinalAmount")]
        public string PartialFinalAmount { get; set; }

        [JsonProperty(PropertyName = "partialTransactionAmount")]
        public string PartialTransactionAmount { get; set; }

        /// <summary>
        /// The attribute sets the JSON key, not the property name, so renaming this property
        /// leaves the wire format unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "baseProductAmount")]
        public string BaseProductAmount { get; set; }

        [JsonProperty(PropertyName = "sku")]
        public string SKU { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

    }

    
}
