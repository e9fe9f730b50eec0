namespace MPLAPI_test
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum LabelOrderEnum
    {
        [EnumMember(Value = @"SENDING")]
        SENDING = 0,

        [EnumMember(Value = @"IDENTIFIER")]
        IDENTIFIER = 1,

    }
}
