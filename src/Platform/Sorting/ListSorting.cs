/*
 * Turns a client sorting string such as "-CreatedAt,Name" into checked dynamic LINQ text such as
 * "CreatedAt desc, Name asc". It keeps only columns whose path matches the identifier pattern and
 * resolves through public properties of the entity type. Resolve walks the comma-separated tokens
 * in order and hands each path to PropertyExists, which follows the path by reflection.
 */
using System.Reflection;
using System.Text.RegularExpressions;

namespace RenraTia.Platform.Sorting;

/// <summary>
/// 管理端列表排序解析。
/// </summary>
/// <remarks>
/// 前端把表头点击状态编码成 <c>Sorting</c> 文本，这里只把它解析成一个安全的
/// 动态 LINQ <c>OrderBy</c> 表达式（不含分页语义），供各应用服务在查询中使用。
/// 语法：<c>字段</c> 升序、<c>-字段</c> 降序，逗号分隔最多 4 列（首列主排序）。
/// 字段是实体的公开实例属性，允许以 <c>.</c> 分隔的导航路径，但路径中不得经过集合。
/// 无法解析、字段名非法、或字段不存在于实体上的列被丢弃；没有任何有效列时返回 <c>null</c>
/// （调用方回退默认顺序）——宁可退到稳定的服务端顺序也不把未经校验的客户端字符串直接拼进 <c>OrderBy</c>。
/// </remarks>
public static class ListSorting
{
    /// <summary>最多接受的排序列数（首列主排序，其余为次排序）。</summary>
    private const int MaxColumns = 4;

    /// <summary>
    /// 简单标识符加上允许的 <c>.</c> 分隔导航路径；禁止前导点、空白及其它标记字符。
    /// </summary>
    private static readonly Regex Identifier = new(
        @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)*$", RegexOptions.Compiled);

    /// <summary>
    /// 验证并规范化客户端传入的排序表达式；返回可直接用于 <c>OrderBy</c> 的表达式（<c>field asc/desc, ...</c>），
    /// 或无法安全排序时返回 <c>null</c>。
    /// 详见类级别备注。
    /// </summary>
    public static string? Resolve(Type entityType, string? raw)
    {
        if (string.IsNullOrWhiteSpace(raw)) return null;

        var clauses = new List<string>();
        foreach (var token in raw.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            // The cap counts kept clauses, not raw tokens, so dropped columns do not use up any of
            // the four slots.
            if (clauses.Count >= MaxColumns) break;

            // Only one leading minus is stripped, so "--Name" leaves "-Name", which fails the
            // identifier check and is dropped.
            var desc = token.StartsWith("-");
            var path = (desc ? token[1..] : token).Trim();
            if (path.Length == 0) continue;

            // 标识符格式本身就是防线：通过校验的文本只能是属性路径，动态 LINQ 不会把它当作其它表达式解析。
            if (!Identifier.IsMatch(path)) continue;

            if (!PropertyExists(entityType, path)) continue;

            clauses.Add($"{path} {(desc ? "desc" : "asc")}");
        }

        return clauses.Count > 0 ? string.Join(", ", clauses) : null;
    }

    /// <summary>以不区分大小写、沿公开实例属性导航该点路径的方式判断字段是否真实；中途遇到集合类型（字符串除外）即失败。</summary>
    private static bool PropertyExists(Type type, string path)
    {
        var t = type;
        foreach (var segment in path.Split('.'))
        {
            var p = t.GetProperty(segment, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (p == null) return false;
            // Each segment is looked up on the type of the previous segment's property, so
            // "Student.Name" needs a Student property whose type has a Name property.
            t = p.PropertyType;
            // 绝不允许通过集合导航：动态 LINQ 无法直接按集合排序。
            if (t != typeof(string) && typeof(System.Collections.IEnumerable).IsAssignableFrom(t)) return false;
        }
        return true;
    }
}
