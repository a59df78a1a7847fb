/*
 * Runs the web service against a local server. Each test builds its service through a helper that
 * first points the GESTOR_SERVER environment variable at the wanted base address. The tests then
 * check login, the active rooms, uploading with a login token, and how an unserved path and a
 * closed port fail.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GestorTaldeLio.Models;
using Ionic.Zip;
using Xunit;

namespace GestorTaldeLio.Tests
{
    /// <summary>
    /// Login, rooms and upload through SymfonyWebService, against the backend's stand-in that the
    /// test command starts on 127.0.0.1:5080.
    /// </summary>
    public class BackendTests
    {
        private const string stub = "http://127.0.0.1:5080";

        private static SymfonyWebService Service(string server)
        {
            // The variable is process-wide and is set just before construction, so the helper
            // relies on each instance reading the address passed in here when it is built.
            Environment.SetEnvironmentVariable("GESTOR_SERVER", server);
            return new SymfonyWebService();
        }

        [Fact]
        public void LoginIsValidOnlyForAKnownUserWithALegacyId()
        {
            SymfonyWebService service = Service(stub);
            CredentialsValidator valid = new CredentialsValidator(new User { Name = "jugador", Password = "secreto" }, service);
            Assert.True(valid.CheckCredentials());
            Assert.NotEmpty(valid.GetCredentials().token);

            CredentialsValidator wrong = new CredentialsValidator(new User { Name = "jugador", Password = "otra" }, service);
            Assert.False(wrong.CheckCredentials());
            Assert.Equal("Usuario o contraseña incorrectos", wrong.GetError());

            // A different account with the right password must be refused too.
            Assert.False(new CredentialsValidator(new User { Name = "antiguo", Password = "secreto" }, service).CheckCredentials());

            // The rooms path answers a POST with 405 and no body, so no reply data comes back.
            Assert.False(new CredentialsValidator(new User(), Service(stub + "/rooms?")).CheckCredentials());
        }

        [Fact]
        public void RoomsAreTheActiveOnes()
        {
            List<PokerRoom> rooms = new PokerRoomRepository(Service(stub)).getAllActivePokerRooms();
            // Assert.Equal compares the sequences in order, so the rooms must come back in this
            // order.
            Assert.Equal(new[] { "Sala Norte", "Sala Sur" }, rooms.Select(room => room.name));
        }

        [Fact]
        public void UploadSucceedsOnlyWithTheTokenOfALogin()
        {
            SymfonyWebService service = Service(stub);
            User user = new User { Name = "jugador", Password = "secreto" };
            CredentialsValidator validator = new CredentialsValidator(user, service);
            Assert.True(validator.CheckCredentials());
            // The token from the login reply is put on the user, since the upload is checked to
            // fail with any other token.
            user.Token = validator.GetCredentials().token;
            string folder = HandsTests.NewFolder();
            List<IHandsCollection> hands = new List<IHandsCollection> { HandsTests.Hand(folder, "a.txt", DateTime.Now) };
            // CompressHands returns the saved ZipFile, whose Name is the archive path passed in.
            FileInfo zip = new FileInfo(new HandsCollectionsCompressor(service, hands, new ZipFile(Path.Combine(folder, "hands.zip"))).CompressHands().Name);

            Assert.True(service.SendHands(user, zip).success);
            Assert.False(service.SendHands(new User { Token = "nunca" }, zip).success);
        }

        [Fact]
        public void UnservedPathIsOutOfServiceAndAClosedPortThrows()
        {
            // A path the server does not answer surfaces as a TimeoutException with this message,
            // while a port nothing listens on may throw any exception type.
            TimeoutException timeout = Assert.Throws<TimeoutException>(() => Service(stub + "/nada").RequestUserCredentials(new User()));
            Assert.Equal("Servidor fuera de servicio", timeout.Message);
            Assert.ThrowsAny<Exception>(() => Service("http://127.0.0.1:5081").GetPokerRooms());
        }
    }
}
