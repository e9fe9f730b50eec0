namespace MPLAPI_test
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum PaymentModeEnum
    {
        [EnumMember(Value = @"UV_AT")]
        UV_AT = 0,

        [EnumMember(Value = @"UV_KP")]
        UV_KP = 1,

    }
}
