/*
 * Checks MediatorTopic conversion to display strings and back, and string comparison against a
 * topic.
 */
using FENROZA.Common.Utility.Mediator;
using Xunit;

namespace FENROZA.Common.Tests
{
    public class MediatorTopicTests
    {
        [Fact]
        public void TopicAndDisplayStringConvertBothWays()
        {
            Assert.Equal("Search Clicked", MediatorTopic.DockSearchClickedTopic.GetStringValue());
            Assert.Equal(MediatorTopic.DockStatusMessage, "Dock Status Message".GetTopic());
            // A string matching no topic maps to Undefined rather than throwing.
            Assert.Equal(MediatorTopic.Undefined, "No Such Topic".GetTopic());
            Assert.True(MediatorTopic.DockSearchClickedTopic.EqualsStringValue("Search Clicked"));
            Assert.False(MediatorTopic.DockSearchClickedTopic.EqualsStringValue("Settings Clicked"));
        }
    }
}
