namespace MPLAPI_test
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum PackageSizeEnum
    {
        [EnumMember(Value = @"S")]
        S = 0,

        [EnumMember(Value = @"M")]
        M = 1,

        [EnumMember(Value = @"L")]
        L = 2,

        [EnumMember(Value = @"PRINT")]
        PRINT = 3,

        [EnumMember(Value = @"PACK")]
        PACK = 4,
    }
}
