/*
 * Offers four half-orc formats that combine OrcNames and HumanNames parts, each format holding a
 * single pattern.
 */
using System;
using System.Collections.Generic;

namespace RandomGenerator.Scripts.FantasyNameGenerators
{
	public class HalfOrcNameGenerator : Definition
	{
		public HalfOrcNameGenerator()
		{
			Name = "HalfOrc";
			SupportedTypes = new[] { Gender.Neutral.ToString(), Gender.Male.ToString(), Gender.Female.ToString() };

			// Orc surnames take the "{1}-{2}" shape, joining SurnamePrefix and Surname with a
			// hyphen, while human surnames join SurnamePrefix and SurnameSuffix with nothing
			// between. The mixed formats keep each race's surname style, and a single space
			// separates forename from surname.
			DefinitionFormats = new DefinitionFormat[]
			{
				new DefinitionFormat("Orc Name", new []
				{
					Tuple.Create<string, IEnumerable<PartDefinition>>("{0} {1}-{2}", new PartDefinition[] { OrcNames.Forename, OrcNames.SurnamePrefix, OrcNames.Surname }),
				}),
				new DefinitionFormat("Human Name", new []
				{
					Tuple.Create<string, IEnumerable<PartDefinition>>("{0} {1}{2}", new PartDefinition[] { HumanNames.Forename, HumanNames.SurnamePrefix, HumanNames.SurnameSuffix })
				}),
				new DefinitionFormat("Orc Forename, Human Surname", new []
				{
					Tuple.Create<string, IEnumerable<PartDefinition>>("{0} {1}{2}", new PartDefinition[] { OrcNames.Forename, HumanNames.SurnamePrefix, HumanNames.SurnameSuffix })
				}),
				new DefinitionFormat("Human Forename, Orc Surname", new []
				{
					Tuple.Create<string, IEnumerable<PartDefinition>>("{0} {1}-{2}", new PartDefinition[] { HumanNames.Forename, OrcNames.SurnamePrefix, OrcNames.Surname })
				}),
			};
		}
	}
}
