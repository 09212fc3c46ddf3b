/*
 * Holds one table of short status messages, each row keyed by a string ID and carrying one text
 * per language column (en, fr, it, es, pl, pt). The table lives in a single shared instance,
 * reached through Instance, whose constructor fills it with AddRow calls. AddRow appends to two
 * parallel lists, rowIDs and Rows, and GetRow finds an ID's position in the first list to read the
 * Row at the same position in the second. ClearRows empties both lists together, so the positions
 * stay matched.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Translations
{
	//ADD AND REMOVE LINES IF YOU NEED NEW COLUMNS
	public sealed class States : DB 
	{
		/// <summary>
		/// Exposes the same list object as the public _rowIDs field. Either name reads or changes
		/// the one list that GetRow searches.
		/// </summary>
		public List<string> rowIDs { get { return _rowIDs; } set { _rowIDs = value; } }
		/// <summary>
		/// Parallel to rowIDs: Rows[i] is the Row for rowIDs[i]. Any change to one list without the
		/// same change to the other makes GetRow return the wrong row or go out of range.
		/// </summary>
		public List<Row> Rows = new List<Row>();
		public List<string> _rowIDs = new List<string>();

		/// <summary>
		/// Has no access modifier, so it is private. Only the NestedDB holder below creates an
		/// instance. The row order set here fixes each ID's index in both lists.
		/// </summary>
		States()
		{
      // The seventh argument, the pt column, is an empty string in every row added here.
      AddRow("targetMissing", "target missing", "cible manquante", "bersaglio mancante", "objetivo ausente", "brak celu", "");
      AddRow("notLaunched", "launch required", "lancement requis", "lancio richiesto", "lanzamiento requerido", "wymagane uruchomienie", "");
      AddRow("dataInterfaceOpened", "interface opened", "interface ouverte", "interfaccia aperta", "interfaz abierta", "interfejs otwarty", "");
      AddRow("curveNameNotRecognized", "curve name not recognized", "nom de courbe non reconnu", "nome della curva non riconosciuto", "nombre de curva no reconocido", "nie rozpoznano nazwy krzywej", "");
      AddRow("tchatNoContactPending", "no contact requests pending", "aucune demande de contact en attente", "nessuna richiesta di contatto in sospeso", "ninguna solicitud de contacto pendiente", "brak oczekujących zaproszeń do kontaktów", "");
      AddRow("tchatNoAttachmentPending", "no attachments pending", "aucune pièce jointe en attente", "nessun allegato in sospeso", "ningún adjunto pendiente", "brak oczekujących załączników", "");
      AddRow("tchatResponseDisabled", "responses disabled", "réponses désactivées", "risposte disattivate", "respuestas desactivadas", "odpowiedzi wyłączone", "");
      AddRow("noEnoughAP", "no enough ap", "pas assez de pa", "pa insufficienti", "pa insuficientes", "za mało pa", "");
      AddRow("vehicleInUse", "vehicle in use", "véhicule en cours d'utilisation", "veicolo in uso", "vehículo en uso", "pojazd w użyciu", "");
      AddRow("sectorIncompatible", "incompatible sector", "territoire incompatible", "settore incompatibile", "sector incompatible", "niekompatybilny sektor", "");
      AddRow("dataBeingRetrieved", "data being retrieved", "données en cours de récupération", "recuperando dati", "recuperando datos", "dane w trakcie odzyskiwania", "");
      // The "[X]" token is stored unchanged in every language. This class does not replace it, so
      // any caller that shows the text has to substitute it.
      AddRow("dnaXInProgress", "DNA: [X] in progress", "ADN : [X] en cours", "DNA : [X] in corso", "ADN: [X] en curso", "DNA: [X] w toku", "");
      AddRow("circuitsRecalibrationX", "circuits recalibration: [X]", "recalibration des circuits : [X]", "ricalibrazione dei circuiti: [X]", "recalibración de circuitos: [X]", "rekalibracja układów: [X]", "");
      AddRow("manualRecalibrationRequired", "manual recalibration required", "recalibration manuelle requise", "ricalibrazione manuale richiesta", "recalibración manual requerida", "wymagana manualna rekalibracja", "");
      AddRow("manualRecalibrationSucceded", "manual recalibration succeded", "recalibration manuelle réussie", "ricalibrazione manuale eseguita", "recalibración manual exitosa", "manualna rekalibracja zakończona powodzeniem", "");
      AddRow("cdBeingLoaded", "CD being loaded", "CD en cours de chargement", "CD in caricamento", "Cargando CD", "Wczytywanie płyty CD", "");
      AddRow("fdBeingLoaded", "Floppy disk being loaded", "disquette en cours de chargement", "Dischetto in caricamento", "Cargando disquete", "Wczytywanie dyskietki", "");
      AddRow("dnaRepaired", "DNA problem repaired", "problème ADN corrigé", "problema del DNA riparato", "problema de ADN corregido", "problem z DNA rozwiązany", "");
      AddRow("scannerBeingUsed", "A scanner is being used", "Un scanner est en cours d'utilisation", "Uno scanner è in uso ", "Hay un escáner en uso", "Skaner jest w użyciu", "");
      AddRow("noResultFound", "no result found", "aucun résultat trouvé", "Nessun risultato trovato", "ningún resultado encontrado", "nie znaleziono żadnych wyników", "");
      AddRow("LWlockedInsideScRoom", "lyokowarrior(s) locked inside supercomputer room", "lyokoguerrier(s) bloqués dans la salle du supercalculateur", "Guerriero/i Lyoko bloccato/i nella stanza del Supercomputer ", "guerrero(s) de lyoko encerrados en la sala del superordenador", "wojownik/wojownicy zamknięci w pokoju superkomputera", "");
      AddRow("losingConnection", "losing connection...", "perte de connexion..", "perdendo la connessione...", "perdiendo conexión...", "utrata połączenia...", "");
      AddRow("rebootInProgress", "reboot in progress...", "reboot en cours...", "riavvio in corso...", "reinicio en curso...", "restart w toku...", "");
      AddRow("energyTransmInProgress", "energy transmission in progress...", "transmission d'énergie en cours...", "trasmissione di energia in corso...", "transmisión de energía en curso...", "transmisja energii w toku...", "");
      AddRow("researchXInProgress", "[X]: research in progress...", "[X]: recherche en cours...", "[X]: ricerca in corso...", "[X]: búsqueda en curso...", "[X]: badanie w toku...", "");
      AddRow("researchXCompleted", "[X]: research completed", "[X]: recherche terminée", "[X]: ricerca completata", "[X]: búsqueda completada", "[X]: badanie zakończone", "");
      AddRow("researchXStarted", "[X]: research started", "[X]: recherche démarrée", "[X]: ricerca avviata", "[X]: búsqueda empezada", "[X]: badanie rozpoczęte", "");
      AddRow("researchXStopped", "[X]: research interrupted", "[X]: recherche interrompue", "[X]: ricerca interrotta", "[X]: búsqueda interrumpida", "[X]: badanie przerwane", "");
      AddRow("checkingXStarted", "[X]: checking started", "[X]: verification démarrée", "[X]: controllo avviato", "[X]: verificación empezada", "[X]: weryfikacja rozpoczęta", "");
      AddRow("checkingXStopped", "[X]: checking interrupted", "[X]: verification interrompue", "[X]: controllo interrotto", "[X]: verificación interrumpida", "[X]: weryfikacja przerwana", "");
      AddRow("checkingXInProgress", "[X]: checking in progress...", "[X]: vérification en cours...", "[X]: controllo in corso", "[X]: comprobación en curso...", "[X]: weryfikacja w toku...", "");
      // Keys are matched exactly, including case. An ID that differs only in case, such as
      // "lwlockedinsidescroom" for the key above, is not found by GetRow.
      AddRow("alreadyMaxGlyphsAdded", "max codeglyphs already reached", "le nombre maximum de codeglyphes est déjà atteint", "numero massimo di glifo già raggiunti", "número máximo de glifos de código alcanzados", "maksymalna liczba glifkodów została osiągnięta", "");
      AddRow("deletingCodeglyph", "deleting codeglyph...", "suppression du codeglyphe...", "cancellando glifo...", "eliminando glifo de código...", "usuwanie glifkodu...", "");
      AddRow("codeglyphLoaded", "codeglyphs loaded", "codeglyphes chargés", "glifo caricati", "glifos de código cargados", "załadowano glifkody", "");
      AddRow("fileXAlreadyOwned", "file [X] already owned", "fichier [X] déjà possédé", "file [X] già posseduto", "archivo [X] ya obtenido", "plik [X] jest już posiadany", "");
      AddRow("noMatchFound", "no match found", "aucune correspondance", "nessuna corrispondenza", "ninguna correspondencia", "brak dopasowań", "");
      AddRow("matchFound", "match found", "correspondance trouvée", "corrispondenza trovata", "correspondencia encontrada", "znaleziono dopasowanie", "");
      AddRow("loadingXTowerInProgress", "[X]: loading in tower in progress...", "[X]: chargement dans la tour en cours ...", "[X]: caricamento nella torre in corso...", "[X]: carga en curso...", "[X]: ładowanie wieży w toku...", "");
      AddRow("schematicsLoaded", "schematics loaded", "schémas chargés", "schemi caricati", "esquemáticos cargados", "załadowano schematy", "");
      AddRow("schematicsUnloaded", "schematics unloaded", "schémas déchargés", "schemi espulsi", "esquemáticos descargados", "wyładowano schematy", "");
      AddRow("noSchematicsLoaded", "no schematics loaded", "aucun schéma chargé", "nessuno schema caricato", "ningún esquemático cargados", "nie załadowano schematów", "");
      AddRow("noModuleSelected", "no module selected", "aucun module selectionné", "nessun modulo selezionato", "ningún módulo seleccionado", "nie wybrano modułu", "");
      AddRow("noCorrespondingSchematics", "no corresponding schematics detected", "aucun schéma correspondant detecté", "nessuno schema corrispondente rilevato", "ningún esquemático correspondiente cargado", "nie wykryto odpowiednich schematów", "");
      AddRow("smapRoutesCleared", "routes cleared", "routes effacées", "via libera", "rutas limpiadas", "ścieżki oczyszczone", "");
      AddRow("movementInProgress", "movement in progress...", "déplacement en cours...", "movimento in corso...", "movimiento en curso...", "ruch w toku...", "");
      AddRow("targetCannotBeReached", "the target cannot be reached", "la cible n'est pas atteignable", "l'obiettivo non può essere raggiunto", "el objetivo no se puede alcanzar", "cel nie może zostać osiągnięty", "");
      AddRow("towerInhibEnabled", "tower inhibitors enabled", "inhibiteurs de la tour activés", "inibitori della torre attivi", "inhibidores de la torre activados", "inhibitory wieży są aktywne", "");
      AddRow("towerInhibDisabled", "tower inhibitors disabled", "inhibiteurs de la tour désactivés", "inibitori della torre disattivati", "inhibidores de la torre desactivados", "inhibitory wieży są dezaktywowane", "");
      AddRow("passwordConfirmed", "password confirmed", "mot de passe confirmé", "password confermata", "contraseña confirmada", "hasło prawidłowe", "");
      AddRow("passwordFailed", "password failed", "mot de passe erroné", "password errata", "contraseña errónea", "nieprawidłowe hasło", "");
    }

		/// <summary>
		/// Looks up a row by exact ID. For example, GetRow("notLaunched") finds index 1, because it
		/// is the second AddRow in the constructor, and returns Rows[1].
		/// </summary>
		public Row GetRow(string in_RowString)
		{
			// Stays null, so an unknown ID returns null after the error is logged, and callers
			// must handle that.
			Row l_Row = null;
			// Contains and then IndexOf each scan the list from the start, so one lookup costs up
			// to two linear passes over every ID.
			if (!rowIDs.Contains(in_RowString))
			{
				// Writes to the Unity console with the ID in quotes, which makes empty or padded
				// IDs visible. The method still returns null and does not throw.
				Debug.LogError("\"" + in_RowString + "\" is not a member of the \"States\" IDs enumeration.");
				return l_Row;
			}
			// IndexOf returns the first match. If AddRow has added the same ID twice, GetRow only
			// ever returns the earlier row.
			l_Row = Rows[rowIDs.IndexOf(in_RowString)];
			return l_Row;
		}

		/// <summary>
		/// Adds no check for duplicate or null IDs. Both lists grow by one together, which keeps
		/// the index pairing between them.
		/// </summary>
		public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
		{
			// The ID goes into rowIDs before the Row goes into Rows. Both calls must stay together
			// for the pairing to hold.
			rowIDs.Add(ID);
			Rows.Add(new Row(ID, en, fr, it, es, pl, pt));
		}

		/// <summary>
		/// Empties the shared instance for every user of Instance. The constructor does not run
		/// again, so the rows stay gone until AddRow is called again.
		/// </summary>
		public void ClearRows()
		{
			rowIDs.Clear();
			Rows.Clear();
		}

		/// <summary>
		/// The runtime initializes this static readonly field once, when the NestedDB type is
		/// initialized. That gives one States instance per application domain, created without
		/// explicit locking.
		/// </summary>
		class NestedDB { internal static readonly States instance = new States();}
		/// <summary>
		/// Every call returns that same instance, so rows added or cleared through it are seen by
		/// all callers.
		/// </summary>
		public static States Instance { get { return NestedDB.instance;}}
	}
}
