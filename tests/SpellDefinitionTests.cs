/*
 * Checks that five briefings exist and that FindByName matches only an exact label.
 */
using Xunit;

public class SpellDefinitionTests
{
	[Fact]
	public void FindByNameFindsABriefingByItsExactLabelOnly ()
	{
		Assert.Equal (5, SpellDefinition.AllSpells.Length);
		Assert.Equal ("m3a", SpellDefinition.FindByName ("LEVEL : 3").Icon);
		Assert.Null (SpellDefinition.FindByName ("LEVEL 3"));
	}
}
