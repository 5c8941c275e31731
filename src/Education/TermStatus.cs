/*
 * Term states, numbered from 1, so the default zero names no state.
 */
namespace RenraTia.Education;

/// <summary>学期状态。</summary>
public enum TermStatus
{
    Upcoming = 1,    // 未开始
    Active = 2,      // 进行中
    Archived = 3     // 已归档
}
