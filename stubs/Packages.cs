// Stand-ins for EasyAbp.Abp.TagHelperPlus and the maker's Zalvotia.Abp.* packages, which cannot be had here.
using Volo.Abp.Modularity;

namespace EasyAbp.Abp.TagHelperPlus
{
    // Its EasySelector is drawn by the dynamic form and filled by the host layout's script.
    public class AbpTagHelperPlusModule : AbpModule
    {
    }
}

namespace EasyAbp.Abp.TagHelperPlus.EasySelector
{
    // A select filled from url's list: value from valueKey, text from nameKeys. The first commit passes false
    // as the last flag; what it means is not known here. The other arguments are not read.
#pragma warning disable CS9113
    [AttributeUsage(AttributeTargets.Property)]
    public class EasySelectorAttribute(string url, string itemUrl, string valueKey, string nameKeys, string searchKey,
        int pageSize, bool restrictedSelection, bool lastFlag = false) : Attribute
    {
        public string Url { get; } = url;
        public string ValueKey { get; } = valueKey;
        public string NameKeys { get; } = nameKeys;
    }
}

// The maker's packages: empty modules.
namespace Zalvotia.Abp.TagHelperPlus
{
    public class ZalvotiaAbpTagHelperPlusModule : AbpModule
    {
    }
}

namespace Zalvotia.Abp.AspNetCore.Mvc.UI.Packages
{
    public class ZalvotiaAbpAspNetCoreMvcUiPackagesModule : AbpModule
    {
    }
}
