/*
 * Checks that the gateway client, switched to POST, gets a successful status for a sent message
 * and then finds that number in this month's archive.
 */
using System;
using System.Collections.Generic;
using ObnoLia.Core;
using Xunit;

namespace LanriRix.Tests
{
    public class GatewayClientTests
    {
        [Fact]
        public void PostSendsAndReadsTheArchive()
        {
            Harness.Run(() =>
            {
                var client = new TSMSGateway { usePost = true };
                var replies = new List<dynamic>();
                // Keeps the parsed reply when the status argument is 0 and the raw response
                // otherwise, so a failed call breaks the casts below.
                client.OnGatewayResponse += (key, status, response, reply) => replies.Add(status == 0 ? reply : response);

                client.Send_Message("office", "office123", "OFFICE", "0563000001", "Sent by post");
                Harness.Pump(() => replies.Count == 1);
                // Searches by the sent text in the current year and month, page 1 with up to 500
                // messages.
                client.Read_User_Archive("office", "office123", "Sent by post", DateTime.Now.Year, DateTime.Now.Month, 1, 500);
                Harness.Pump(() => replies.Count == 2);

                Assert.True((bool)replies[0].Status);
                Assert.Equal("0563000001", (string)replies[1].Data[0].Messages[0].Mobile);
            });
        }
    }
}
