/*
 * Dictionary-type keys, as snake_case strings, that name groups of dictionary data. One key uses
 * the sys_ prefix and the rest use student_setting_.
 */
namespace RenraTia.BasicConfiguration;

public static class SysDictTypeNames
{
    /// <summary>
    /// The only key with the sys_ prefix.
    /// </summary>
    public const string Stage = "sys_stage";

    public const string StudentSettingUnitTaskDays = "student_setting_unit_task_days";

    public const string StudentSettingQuestionTotalLimit = "student_setting_question_total_limit";

    public const string StudentSettingIntervalHours = "student_setting_interval_hours";

    public const string StudentSettingIntervalMinutes = "student_setting_interval_minutes";

    public const string StudentSettingTrainType = "student_setting_train_type";

    public const string StudentSettingUnitChangeType = "student_setting_unit_change_type";

    public const string StudentSettingAccent = "student_setting_accent";

    public const string StudentSettingLanguage = "student_setting_language";

    public const string StudentSettingSiftingLevel = "student_setting_sifting_level";

    public const string StudentSettingVocabularyReviewCount = "student_setting_vocabulary_review_count";

    public const string StudentSettingCollocationReviewCount = "student_setting_collocation_review_count";

    /// <summary>
    /// At 42 characters this is the longest key, well under the 100-character dictType limit in
    /// SysDictDataConsts and SysDictTypeConsts.
    /// </summary>
    public const string StudentSettingGrammarReviewGroupCount = "student_setting_grammar_review_group_count";
}
