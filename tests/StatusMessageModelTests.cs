/*
 * Checks which change notifications StatusMessageModel raises and how SimpleStatus follows Status.
 */
using System.Collections.Generic;
using FENROZA.Common.Model;
using Xunit;

namespace FENROZA.Common.Tests
{
    public class StatusMessageModelTests
    {
        [Fact]
        public void ChangesAreAnnouncedAndSimpleStatusFollowsStatus()
        {
            var model = new StatusMessageModel();
            var heard = new List<string>();
            model.PropertyChanged += (sender, e) => heard.Add(e.PropertyName);

            model.Message = "Disk almost full";
            // Setting the message raises exactly one notification.
            Assert.Equal(new[] { "Message" }, heard);

            var outcomes = new[]
            {
                (MessageStatus.Info, SimpleMessageStatus.Green),
                (MessageStatus.Warning, SimpleMessageStatus.Yellow),
                (MessageStatus.Fatal, SimpleMessageStatus.Red),
                (MessageStatus.None, SimpleMessageStatus.None),
            };
            foreach (var (status, simple) in outcomes)
            {
                heard.Clear();
                model.Status = status;
                // Each status change announces Status and then the derived SimpleStatus, in that
                // order.
                Assert.Equal(new[] { "Status", "SimpleStatus" }, heard);
                Assert.Equal(simple, model.SimpleStatus);
            }

            heard.Clear();
            model.Status = MessageStatus.None;
            model.Message = "Disk almost full";
            // Assigning the values already held raises no notification.
            Assert.Empty(heard);
        }
    }
}
