/*
 * Checks the translation tables: rows fetched by key from several singleton tables and read by
 * language code, by column index or by indexer, and the null or marker strings returned for
 * unknown keys and languages. The second test counts errors through Unity's global log event, so
 * test parallelization is turned off for the whole assembly to keep other tests' logs out of that
 * count.
 */
using System.Collections.Generic;
using Translations;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    public class TranslationsTests
    {
        [Fact]
        public void RowsAreReadByKeyInEachLanguageThroughSeveralTables()
        {
            Row row = Words.Instance.GetRow("commandFalse");
            Assert.Equal("unknown command", row.GetStringData("en"));
            Assert.Equal("commande inconnue", row.GetStringData("fr"));
            // Index 2 reads the Italian column and the indexer's 3 reads the Spanish one.
            Assert.Equal("comando sconosciuto", row.GetStringDataByIndex(2));
            Assert.Equal("comando desconocido", row[3]);
            Assert.Equal("nieznana komenda", row.GetStringData("pl"));
            // A language with no text in the row gives an empty string, not a marker.
            Assert.Equal("", row.GetStringData("pt"));
            Assert.Equal("commandFalse", row.GetID());

            Assert.StartsWith("decryptage incomplet", Sentences.Instance.GetRow("decryptIncomplete").GetStringData("fr"));
            // With false, the stored text comes back with its trailing space.
            Assert.Equal("operazione fallita ", Words.Instance.GetRow("failedOperation").GetStringData("it", false));
            Assert.Same(Titles.Instance, Titles.Instance);

            // A message and its opposite differ in every language.
            Assert.Equal("mode d'activation combiné de tours désengagé", Sentences.Instance.GetRow("combinedTowerDisengaged").GetStringData("fr"));
            Assert.Equal("mode d'activation séparé de tours désengagé", Sentences.Instance.GetRow("separatedTowerDisengaged").GetStringData("fr"));
            Assert.Equal("Antena w Kadic odłączona", Sentences.Instance.GetRow("kadicAntennaDisconnected").GetStringData("pl"));
            Assert.Equal("obliczenia w toku...", Sentences.Instance.GetRow("calculationInProgress").GetStringData("pl"));
        }

        [Fact]
        public void UnknownKeyLogsAndGivesNullAndBadLanguagesSaySo()
        {
            var errors = new List<string>();
            Application.LogCallback log = (text, trace, type) => { if (type == LogType.Error) errors.Add(text); };
            // Removed in finally so the handler stays detached after the test even when an
            // assertion throws.
            Application.logMessageReceived += log;
            try
            {
                Assert.Null(Words.Instance.GetRow("noSuchKey"));
                Assert.Null(PopupLx.Instance.GetRow("noSuchKey"));
                Row row = Words.Instance.GetRow("en");
                Assert.Equal("NO LANGUAGE", row.GetStringData(""));
                Assert.Equal("UNKNOWN LANGUAGE", row.GetStringData("de"));
                Assert.Equal("UNKNOWN LANGUAGE", row.GetStringDataByIndex(6));
            }
            finally { Application.logMessageReceived -= log; }
            // Five errors: one for each unknown key and one for each bad language; the first error
            // quotes the missing key.
            Assert.Equal(5, errors.Count);
            Assert.Contains("\"noSuchKey\"", errors[0]);
        }
    }
}
