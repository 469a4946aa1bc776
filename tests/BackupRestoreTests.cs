using System.IO;
using System.Linq;
using Xunit;

namespace TSxpress.Tests
{
    public class BackupRestoreTests
    {
        [Fact]
        public void BackupWipeAndRestoreBringTheFleetBack()
        {
            using (TestHome home = new TestHome())
            {
                Assert.Equal("1", new DataImporter().importDataFromFile(TestHome.DataFile("TA12345_00002.csv"), false, false)[0]);
                frmBackupRestore frm = new frmBackupRestore();

                // Under Mono the backup into folder "backups" is the file "backups\<time>.tsbckup" next to that folder.
                Assert.True(frm.backup(Path.Combine(home.Folder, "backups")));
                string backupFile = Directory.GetFiles(home.Folder, "*.tsbckup").Single();

                Assert.True(frm.wipe());
                Assert.Empty(new DatabaseConnection().vehicles_getAll(false, null));

                // Wipe and restore both set the current database aside under a name of the time to the second.
                System.Threading.Thread.Sleep(1000);
                Assert.True(frm.restore(backupFile));

                DatabaseConnection db = new DatabaseConnection();
                Vehicle vehicle = db.vehicles_getByID(false, "LORRY01");
                Assert.Equal("TA12345_02-11-2026_2", db.journeys_getAllByBelmeraAndVehicle(db.belmeras_getByID(false, "TA12345"), vehicle, true).Single().computedFilename);
            }
        }

        [Fact]
        public void RestoringAMissingFileFails()
        {
            using (TestHome home = new TestHome())
            {
                Assert.False(new frmBackupRestore().restore(Path.Combine(home.Folder, "missing.tsbckup")));
            }
        }
    }
}
