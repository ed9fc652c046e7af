/*
 * Checks that choosing a language rewrites the static message texts and stores the choice in the
 * program-data folder, so that a fresh start reads it back. Also checks that a refused choice
 * leaves English in place. Each test points the global folder at a random temp folder, and Dispose
 * saves English there before restoring the original folder.
 */
using System;
using System.IO;
using Xunit;
using Lang = clsLang.clsLang;

namespace FolderProtect.Tests
{
    public class LanguageTests : IDisposable
    {
        private readonly string savedFolder = clsGlobal.clsGlobal.g_ProgramDataProdFolder;
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        private readonly Lang lang = new Lang();

        public LanguageTests()
        {
            clsGlobal.clsGlobal.g_ProgramDataProdFolder = folder;
        }

        public void Dispose()
        {
            // Set again because a test may have pointed the folder at a missing subfolder, and
            // saving English there would fail.
            clsGlobal.clsGlobal.g_ProgramDataProdFolder = folder;
            lang.SetLanguage("English", "en");
            clsGlobal.clsGlobal.g_ProgramDataProdFolder = savedFolder;
            Directory.Delete(folder, true);
        }

        // A new run of the program: fresh statics in another application domain, then GetLanguage.
        private static void LoadSavedLanguage()
        {
            // Runs in the new domain, so CurrentDomain is that domain and its statics start fresh.
            // Values cross only through SetData and GetData.
            AppDomain run = AppDomain.CurrentDomain;
            clsGlobal.clsGlobal.g_ProgramDataProdFolder = (string)run.GetData("folder");
            new Lang().GetLanguage();
            run.SetData("result", Lang.g_LanguageCode + "|" + Lang.msg_ok);
        }

        [Fact]
        public void KoreanChangesTheTextsAndANewRunReadsTheChoiceBack()
        {
            Assert.True(lang.SetLanguage("한국어", "ko"));
            Assert.Equal("ko", Lang.g_LanguageCode);
            Assert.Equal("확인", Lang.msg_ok);

            // Uses the current domain's setup so the same assemblies load from the same base
            // folder.
            AppDomain run = AppDomain.CreateDomain("new run", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                run.SetData("folder", folder);
                // DoCallBack takes a static method with no captured variables, which is why the
                // folder travels through SetData.
                run.DoCallBack(LoadSavedLanguage);
                Assert.Equal("ko|확인", run.GetData("result"));
            }
            finally
            {
                AppDomain.Unload(run);
            }

            Assert.True(lang.SetLanguage("English", "en"));
            Assert.Equal("OK", Lang.msg_ok);
        }

        [Fact]
        public void AnUnknownOrUnsavableChoiceChangesNothing()
        {
            // An unknown code is refused and nothing is written to the folder.
            Assert.False(lang.SetLanguage("Unknown", "xx"));
            Assert.False(File.Exists(Path.Combine(folder, "Option.ini")));

            clsGlobal.clsGlobal.g_ProgramDataProdFolder = Path.Combine(folder, "missing");
            Assert.False(lang.SetLanguage("한국어", "ko"));

            Assert.Equal("en", Lang.g_LanguageCode);
            Assert.Equal("OK", Lang.msg_ok);
        }
    }
}
