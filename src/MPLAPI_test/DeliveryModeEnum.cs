namespace MPLAPI_test
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum DeliveryModeEnum
    {
        [EnumMember(Value = @"HA")]
        HA = 0,

        [EnumMember(Value = @"RA")]
        RA = 1,

        [EnumMember(Value = @"PP")]
        PP = 2,

        [EnumMember(Value = @"CS")]
        CS = 3,

        [EnumMember(Value = @"PM")]
        PM = 4,
    }
}
