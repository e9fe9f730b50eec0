namespace MPLAPI_test
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum DeliveryTimeEnum
    {
        [EnumMember(Value = @"earlyMorning")]
        EarlyMorning = 0,

        [EnumMember(Value = @"morning")]
        Morning = 1,

        [EnumMember(Value = @"afternoon")]
        Afternoon = 2,

        [EnumMember(Value = @"evening")]
        Evening = 3,
    }
}
