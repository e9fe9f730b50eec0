namespace MPLAPI_test
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum LabelTypeEnum
    {
        [EnumMember(Value = @"A4")]
        A4 = 0,

        [EnumMember(Value = @"A5")]
        A5 = 1,

        [EnumMember(Value = @"A5inA4")]
        A5inA4 = 2,

        [EnumMember(Value = @"A5E")]
        A5E = 3,

        [EnumMember(Value = @"A5E_EXTRA")]
        A5E_EXTRA = 4,

        [EnumMember(Value = @"A5E_STAND")]
        A5E_STAND = 5,

        [EnumMember(Value = @"A6")]
        A6 = 6,

        [EnumMember(Value = @"A6inA4")]
        A6inA4 = 7,

        [EnumMember(Value = @"A4ONE")]
        A4ONE = 8,
    }
}
