using Xunit;

public class VersionTests
{
	[Fact]
	public void VersionsCompareByTheFirstDifferingPart()
	{
		var v = new GameVerStruct("1.2.3.4");
		Assert.Equal(0, v.isBiggerThan(new GameVerStruct(1, 2, 3, 4)));
		Assert.Equal(-1, v.isBiggerThan(new GameVerStruct("1.3.0.0")));
		Assert.Equal(1, v.isBiggerThan(new GameVerStruct("1.2.2.9")));
		Assert.Equal(-1, v.isBiggerThan(new GameVerStruct("1.2.3.5")));
	}
}
