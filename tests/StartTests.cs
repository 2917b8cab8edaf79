/*
 * Checks the state right after the demo starts: four top folders exist, only the first is visible
 * and holds exactly one Test Setup page, and its button reads "Test 1".
 */
using System;

using Xunit;

namespace Ralsanex.Protocol.SonetSdh.Sui8100.Tests
{
	public class StartTests
	{
		[Fact]
		public void DemoStartShowsTheFourFoldersWithTheTestSetupPage()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				for (uint folder = 0; folder < 4; folder++)
				{
					Assert.NotNull(application.GetTopFolder(folder));
					Assert.Equal(folder == 0, application.GetTopFolder(folder).Visible);
				}
				Assert.Single(DemoApplication.Find<PageTestSetup>(application.GetTopFolder(0)));
				Assert.Equal("Test 1", application.GetButtonTopFolder(0).Text);
			});
		}
	}
}
