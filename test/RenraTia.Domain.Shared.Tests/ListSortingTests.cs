/*
 * List sorting: a client sorting string checked against an entity's properties and turned into
 * dynamic LINQ order text.
 */
using RenraTia.Platform.Sorting;

namespace RenraTia.Tests;

public class ListSortingTests
{
    /// <summary>
    /// Guardian supplies a nested scalar path, while the Guardians list checks that collection
    /// paths are refused.
    /// </summary>
    private class Guardian
    {
        public string Phone { get; set; } = string.Empty;
    }

    private class Student
    {
        public string Name { get; set; } = string.Empty;
        public int Age { get; set; }
        public int Grade { get; set; }
        public DateTime CreatedAt { get; set; }
        public Guardian Guardian { get; set; } = new();
        public List<Guardian> Guardians { get; set; } = [];
    }

    /// <summary>
    /// A leading '-' means descending, and anything else ascending. Known paths are matched
    /// case-insensitively but keep the casing the client sent. Unknown, malformed ("Name;drop",
    /// "--Age", ".Grade") and collection entries are dropped. In the fifth case, Guardian.Phone is
    /// left out after four columns. When nothing survives, the result is null.
    /// </summary>
    [Theory]
    [InlineData("-CreatedAt,Name", "CreatedAt desc, Name asc")]
    [InlineData("guardian.phone", "guardian.phone asc")]
    [InlineData("Unknown, Name ,Guardian.Missing", "Name asc")]
    [InlineData("Name;drop,--Age,.Grade,-Grade", "Grade desc")]
    [InlineData("Bogus,Name,Age,Grade,CreatedAt,Guardian.Phone", "Name asc, Age asc, Grade asc, CreatedAt asc")]
    [InlineData("Guardians,Guardians.Count", null)]
    [InlineData("-", null)]
    [InlineData(" ", null)]
    public void Resolve_keeps_only_existing_scalar_paths(string raw, string? expected)
    {
        Assert.Equal(expected, ListSorting.Resolve(typeof(Student), raw));
    }
}
