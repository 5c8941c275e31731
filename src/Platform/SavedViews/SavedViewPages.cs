namespace RenraTia.Platform.SavedViews;

/// <summary>
/// 命名视图所属页面键。新增页面：① 在此声明并加入 <see cref="All"/>；② 加
/// <c>SavedViews:Page:{key}</c> 的本地化文案。
/// </summary>
public static class SavedViewPages
{
    /// <summary>学员列表。</summary>
    public const string Students = "Students";

    /// <summary>订单列表。</summary>
    public const string EnrollmentOrders = "EnrollmentOrders";

    /// <summary>课评列表。</summary>
    public const string LessonReviews = "LessonReviews";

    /// <summary>已登记的全部键（应用服务的白名单 + 前端选择器的数据来源）。</summary>
    public static readonly string[] All = { Students, EnrollmentOrders, LessonReviews };

    /// <summary>映射到页面显示名的文案键；该键须在本地化资源中定义。</summary>
    public static string ToLocalizationKey(string pageKey) => "SavedViews:Page:" + pageKey;
}
