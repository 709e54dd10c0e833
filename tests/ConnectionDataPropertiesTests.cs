/*
 * Tests how ConnectionDataProperties checks required strings and copies named properties between a
 * view model and a dictionary, including a subclass that makes one property optional. The view
 * model declared here is also the one CompoundCommandsTests uses.
 */
using System;
using System.Collections.Generic;
using CalveRel.Domain;
using GaltaNorClientConfigUiCommon.Infrastructure.Model;
using Xunit;

namespace CalveRel.Tests
{
    public class ConnectionViewModel : IStatusViewModel, IScreenViewModel
    {
        public string Status { get; set; }
        public string BusyMessage { get; set; }
        public string Server { get; set; } = "erp.local";
        public int Port { get; set; }
        public string User { get; set; } = "admin";
        public string DbPASSWORD { get; set; }
    }

    public class ConnectionDataPropertiesTests
    {
        static readonly string[] Names = { "Server", "Port", "User", "DbPASSWORD" };

        class UserOptional : ConnectionDataProperties<ConnectionViewModel>
        {
            public UserOptional() : base(Names) { }

            protected override bool IsStringPropertyRequired(string checkingProperty, ConnectionViewModel viewModel)
            {
                // Checked for each property name; returning false for User lets an empty User
                // pass.
                return checkingProperty != "User";
            }
        }

        [Fact]
        public void AreAllStringsSetChecksOnlyRequiredNonPasswordStrings()
        {
            var properties = new ConnectionDataProperties<ConnectionViewModel>(Names);
            // DbPASSWORD is null and Port is an int, yet this passes, so only Server and User are
            // expected to be checked.
            Assert.True(properties.AreAllStringsSet(new ConnectionViewModel()));
            Assert.False(properties.AreAllStringsSet(new ConnectionViewModel { User = "" }));
            Assert.True(new UserOptional().AreAllStringsSet(new ConnectionViewModel { User = "" }));
            // A name with no matching property, such as "Servr", is expected to throw rather than
            // be skipped.
            Assert.Throws<ApplicationException>(() =>
                new ConnectionDataProperties<ConnectionViewModel>(new[] { "Servr" }).AreAllStringsSet(new ConnectionViewModel()));
        }

        [Fact]
        public void CopiesViewModelIntoDataBagAndBack()
        {
            var properties = new ConnectionDataProperties<ConnectionViewModel>(Names);
            var bag = new Dictionary<string, object>();
            properties.CopyViewModelIntoDataBug(new ConnectionViewModel { Port = 5432 }, bag);
            // The value is stored as an int, not converted to text.
            Assert.Equal(5432, bag["Port"]);

            // With User's key gone, its value "kept" must survive the load, while the empty Server
            // is overwritten from the bag.
            bag.Remove("User");
            var loaded = new ConnectionViewModel { Server = "", User = "kept" };
            properties.CopyDataBugToViewModel(loaded, bag);
            Assert.Equal("erp.local", loaded.Server);
            Assert.Equal(5432, loaded.Port);
            Assert.Equal("kept", loaded.User);
        }
    }
}
