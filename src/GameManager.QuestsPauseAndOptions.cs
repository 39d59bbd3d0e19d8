/*
 * Drives the quest detail panel and the pause/options menu for the game manager. SelectedQuest
 * stores the chosen quest and hides every objective row and its check mark under
 * ExtraInfoObjectiveHolder's child 2. It then copies the header from the matching entry in the
 * quest list under child 1 and fills the description and seven objective rows from the
 * language-keyed text lookups. Finally it reveals and marks rows step by step, based on the
 * player's encampment, the city location and the values returned by GetQuests(). PressPauseButton
 * hides gameplay panels and opens the options panel on its settings tab. Each tab method shows one
 * holder and refreshes it, and RefreshOptionsSettings mirrors the option flags and the auto-feed
 * trigger onto the settings rows.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public partial class GameManager : MonoBehaviour {

    /// <summary>
    /// Only quest numbers 0 and 1 have a case. Any other value still runs the reset, so every
    /// objective row ends up hidden, while the header and description keep whatever an earlier call
    /// wrote.
    /// </summary>
    public void SelectedQuest(int questNumberSelected) {
        mainQuestSelected = questNumberSelected;

        //reset graphical part
        ExtraInfoObjectiveHolder.transform.GetChild(2).gameObject.SetActive(true);
        // Every objective row (children 3 to 9) is hidden first, so only the rows that the checks
        // below unlock are shown. Without this reset, rows unlocked for a previously selected
        // quest would stay visible.
        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(3).gameObject.SetActive(false);
        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(4).gameObject.SetActive(false);
        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).gameObject.SetActive(false);
        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).gameObject.SetActive(false);
        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(7).gameObject.SetActive(false);
        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(8).gameObject.SetActive(false);
        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(9).gameObject.SetActive(false);
       
        // The nested child at GetChild(0).GetChild(0) of each row is the mark that the checks
        // below turn on when a step is done. It is turned off separately because hiding a row does
        // not change its child's own active flag, so a row shown again later would otherwise carry
        // a stale mark.
        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(3).GetChild(0).GetChild(0).gameObject.SetActive(false);
        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(4).GetChild(0).GetChild(0).gameObject.SetActive(false);
        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).GetChild(0).GetChild(0).gameObject.SetActive(false);
        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).GetChild(0).GetChild(0).gameObject.SetActive(false);
        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(7).GetChild(0).GetChild(0).gameObject.SetActive(false);
        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(8).GetChild(0).GetChild(0).gameObject.SetActive(false);
        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(9).GetChild(0).GetChild(0).gameObject.SetActive(false);

        //get info
        switch (mainQuestSelected) {
            // The header sprite and label are copied from the first entry of the quest list under
            // child 1, so the detail view matches the entry the player picked. Case 1 reads the
            // second entry (GetChild(1)) instead.
            case 0://rescue chopper
                //name
                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(1).GetComponent<Image>().sprite = ExtraInfoObjectiveHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>().sprite;
                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(1).GetChild(0).GetComponent<Text>().text = ExtraInfoObjectiveHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetChild(1).GetComponent<Text>().text;

                //description
                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(2).GetComponent<Text>().text = GetQuestDescription(0);

                //objectives
                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(3).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(0, 0);
                // Row index equals objective number plus 3, so objectives 0 to 6 fill rows 3 to 9
                // in order. Adding an objective needs both a new row under child 2 and a new case
                // in the lookup.
                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(4).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(0, 1);
                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(0, 2);
                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(0, 3);
                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(7).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(0, 4);
                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(8).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(0, 5);
                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(9).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(0, 6);
               
                //check if objectives are completed
                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(3).gameObject.SetActive(true);
                // Row 3 (build the radio tower) is always shown for this quest. Nothing past it is
                // revealed until an encampment exists and has a radio tower; in that case row 3 is
                // marked and rows 4 to 6 are shown together.
                if (mapGenerator.HasPlayerBuiltAnEncampment() == true) {
                    GameObject playerEncampment = mapGenerator.GetPlayerEncampment();
                    if (playerEncampment.GetComponent<Location>().HasRadioTower() == true) {
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(3).GetChild(0).GetChild(0).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(4).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).gameObject.SetActive(true);
                        // These thresholds must stay in step with the objective texts ("Find 3
                        // satellite dishes", codes, transmitter). For example, 2 dishes leaves row
                        // 4 visible but unmarked, and 3 marks it.
                        if (playerEncampment.GetComponent<Location>().GetNumberOfSatDishes() >= 3) {
                            ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(4).GetChild(0).GetChild(0).gameObject.SetActive(true);
                        }
                        if (playerEncampment.GetComponent<Location>().GetNumberOfMilitaryCodes() >= 1) {
                            ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).GetChild(0).GetChild(0).gameObject.SetActive(true);
                        }
                        if (playerEncampment.GetComponent<Location>().GetNumberOfTransmissor() >= 1) {
                            ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).GetChild(0).GetChild(0).gameObject.SetActive(true);
                        }
                        // Because && binds tighter than ||, this reads as (dishes >= 3 and codes
                        // >= 1 and transmitter >= 1) or an advanced radio tower. An advanced tower
                        // alone therefore marks rows 4 to 6 even when the counts are below their
                        // thresholds, and it reveals row 7.
                        if (playerEncampment.GetComponent<Location>().GetNumberOfSatDishes() >= 3 && playerEncampment.GetComponent<Location>().GetNumberOfMilitaryCodes() >= 1 && playerEncampment.GetComponent<Location>().GetNumberOfTransmissor() >= 1 || playerEncampment.GetComponent<Location>().GetHasAdvancedRadioTower() == true) {
                            ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(4).GetChild(0).GetChild(0).gameObject.SetActive(true);
                            ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).GetChild(0).GetChild(0).gameObject.SetActive(true);
                            ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).GetChild(0).GetChild(0).gameObject.SetActive(true);
                            ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(7).gameObject.SetActive(true);
                            // Each of the next three checks is tested on its own rather than
                            // nested in the one before. Quest value 2 or 3 at index 1 marks row 7
                            // and reveals row 8.
                            if (GetQuests()[1] == 2 || GetQuests()[1] == 3) {
                                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(7).GetChild(0).GetChild(0).gameObject.SetActive(true);
                                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(8).gameObject.SetActive(true);
                            }
                            // A nonzero value at index 3 marks row 8 and reveals row 9. It does
                            // not depend on the index 1 check above.
                            if (GetQuests()[3] != 0) {
                                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(8).GetChild(0).GetChild(0).gameObject.SetActive(true);
                                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(9).gameObject.SetActive(true);
                            }
                            // A nonzero value at index 5 marks the final row.
                            if (GetQuests()[5] != 0) {
                                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(9).GetChild(0).GetChild(0).gameObject.SetActive(true);
                            }
                            
                        }
                    }
                }

                break;
            // The military hospital quest has the same layout as case 0, but progress is read from
            // the quest values at indices 6, 7 and 8 instead of the encampment contents.
            case 1://military hospital
                //name
                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(1).GetComponent<Image>().sprite = ExtraInfoObjectiveHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(1).GetComponent<Image>().sprite;
                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(1).GetChild(0).GetComponent<Text>().text = ExtraInfoObjectiveHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(1).GetChild(1).GetComponent<Text>().text;

                //description
                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(2).GetComponent<Text>().text = GetQuestDescription(1);

                //objectives
                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(3).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(1, 0);
                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(4).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(1, 1);
                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(1, 2);
                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(1, 3);
                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(7).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(1, 4);
                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(8).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(1, 5);
                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(9).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(1, 6);

                //check if objectives are completed
                ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(3).gameObject.SetActive(true);
                // Both conditions must hold before anything beyond row 3 appears: the quest value
                // at index 6 is not negative, and the location at the city point has an explored
                // value of at least 5. Otherwise only row 3 is shown, unmarked.
                if (GetQuests()[6] >= 0 && mapGenerator.GetLocationWithThePoint(mapGenerator.GetCityPoint()).GetComponent<Location>().GetLocation2ExploredValue() >= 5f) {
                    ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(3).GetChild(0).GetChild(0).gameObject.SetActive(true);
                    ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(4).gameObject.SetActive(true);
                    // The blocks below key on the value at index 6, and each one re-applies all
                    // earlier marks, so a single matching block produces the whole progression.
                    // There are blocks only for 2, 3, 4 and 6. Any other value that passes the
                    // gate, such as 1 or 5, leaves row 3 marked and row 4 visible but unmarked.
                    if (GetQuests()[6] == 2) {
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(4).GetChild(0).GetChild(0).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).gameObject.SetActive(true);
                    }
                    // At value 3 rows 4 and 5 are marked and row 6 is shown.
                    if (GetQuests()[6] == 3) {
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(4).GetChild(0).GetChild(0).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).GetChild(0).GetChild(0).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).gameObject.SetActive(true);
                    }
                    // This block runs in addition to the value 3 block when index 8 equals 2. It
                    // extends the marks through row 6 and reveals row 7.
                    if (GetQuests()[6] == 3 && GetQuests()[8] == 2) {
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(4).GetChild(0).GetChild(0).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).GetChild(0).GetChild(0).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).GetChild(0).GetChild(0).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(7).gameObject.SetActive(true);
                    }
                    // At value 4 rows 3 to 7 are marked and row 8 (wait for the chopper) is shown
                    // unmarked.
                    if (GetQuests()[6] == 4) {//waiting
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(4).GetChild(0).GetChild(0).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).GetChild(0).GetChild(0).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).GetChild(0).GetChild(0).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(7).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(7).GetChild(0).GetChild(0).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(8).gameObject.SetActive(true);
                    }
                    // The wait row is marked once the count at index 7 reaches the limit from
                    // GetMaxTurnsEvacuationFInal2. With a limit of 5, a count of 4 leaves row 8
                    // unmarked, and a count of 5 marks it and reveals the final row.
                    if (GetQuests()[6] == 4 && GetQuests()[7] >= (mapGenerator.GetMaxTurnsEvacuationFInal2())) {//evac ready
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(4).GetChild(0).GetChild(0).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).GetChild(0).GetChild(0).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).GetChild(0).GetChild(0).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(7).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(7).GetChild(0).GetChild(0).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(8).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(8).GetChild(0).GetChild(0).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(9).gameObject.SetActive(true);
                    }
                    // Value 6 marks every row from 3 to 9.
                    if (GetQuests()[6] == 6) {
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(4).GetChild(0).GetChild(0).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).GetChild(0).GetChild(0).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).GetChild(0).GetChild(0).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(7).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(7).GetChild(0).GetChild(0).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(8).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(8).GetChild(0).GetChild(0).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(9).gameObject.SetActive(true);
                        ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(9).GetChild(0).GetChild(0).gameObject.SetActive(true);
                    }
                }
                break;
        }

    }
    /// <summary>
    /// Hides the detail panel and leaves mainQuestSelected as it was, so the last selection
    /// survives closing.
    /// </summary>
    public void CloseExtraInfoPanel() {
        soundClickSelect.Play();
        ExtraInformationPanel.SetActive(false);
    }
    /// <summary>
    /// Returns the description for quest 0 or 1 in the current language (0 English, 1 Spanish, 2
    /// Portuguese). Any other quest number or language value returns the empty string, which
    /// SelectedQuest writes into the description text.
    /// </summary>
    private string GetQuestDescription(int questFinalNumber) {
        string description = "";
        // The separate language ifs act as alternatives because language holds a single value, so
        // at most one of them assigns.
        switch (questFinalNumber) {
            case 0:
                if (language == 0) {//english
                    description = "Find a way to contact the military to get rescue, throughout the radio may be the best option.";
                }
                if (language == 1) {//spanish
                    description = "Encuentre una manera de contactar a los militares para obtener rescate, a través de la radio es la mejor opción.";
                }
                if (language == 2) {//portuguese
                    description = "Encontre uma maneira de entrar em contato com os militares para obter resgate, pelo rádio pode ser a melhor opção.";
                }
                break;
            case 1:
                if (language == 0) {//english
                    description = "Find a way to get rescued by emergency services, exploring the medical facilities in a city may be the best option.";
                }
                if (language == 1) {//spanish
                    description = "Encuentre una manera de ser rescatado por los servicios de emergencia, explorando las instalaciones médicas en una ciudad, es la mejor opción.";
                }
                if (language == 2) {//portuguese
                    description = "Encontre uma maneira de ser resgatado pelos serviços de emergência, explorar as instalações médicas em uma cidade pode ser a melhor opção.";
                }
                break;
        }

        return description;
    }
    /// <summary>
    /// Two-level lookup that SelectedQuest calls for objectives 0 to 6 of each quest. Any quest or
    /// objective number without a case, or an unknown language, returns the empty string, which
    /// leaves that row blank.
    /// </summary>
    private string GetObjectiveNumberAccordingToQuest(int questFinalNumber, int objectiveNumber) {
        string objective = "";

        switch (questFinalNumber) {
            case 0://rescue chopper objectives
                switch (objectiveNumber) {
                    // Objective 0 of quest 0 is the row that SelectedQuest marks when the
                    // encampment has a radio tower.
                    case 0://radio tower
                        if (language == 0) {//english
                            objective = "Build the Radio Tower.";
                        }
                        if (language == 1) {//spanish
                            objective = "Construye la torre de radio.";
                        }
                        if (language == 2) {//portuguese
                            objective = "Construa a torre de rádio.";
                        }
                        break;
                    // The count in this text matches the >= 3 satellite dish check in
                    // SelectedQuest. Changing one without the other makes the row's mark disagree
                    // with its wording.
                    case 1:
                        if (language == 0) {//english
                            objective = "Find 3 satellite dishes and store them at the encampment.";
                        }
                        if (language == 1) {//spanish
                            objective = "Encuentra 3 antenas parabólicas y guárdalas en el campamento.";
                        }
                        if (language == 2) {//portuguese
                            objective = "Encontre 3 antenas parabólicas e guarde-as no acampamento.";
                        }
                        break;
                    // This row is marked once the encampment holds at least one set of military
                    // codes.
                    case 2:
                        if (language == 0) {//english
                            objective = "Find Military Codes and store them at the encampment.";
                        }
                        if (language == 1) {//spanish
                            objective = "Encuentra códigos militares y guárdalos en el campamento.";
                        }
                        if (language == 2) {//portuguese
                            objective = "Encontre códigos militares e guarde-os no acampamento.";
                        }
                        break;
                    // This row is marked once the encampment holds at least one transmitter, or
                    // once an advanced radio tower exists.
                    case 3:
                        if (language == 0) {//english
                            objective = "Find an Advanced Radio Transmitter and store them at the encampment.";
                        }
                        if (language == 1) {//spanish
                            objective = "Encuentre un transmisor de radio avanzado y guárdelo en el campamento.";
                        }
                        if (language == 2) {//portuguese
                            objective = "Encontre um transmissor de rádio avançado e guarde-o no acampamento.";
                        }
                        break;
                    // Objective 4 shows as done when the quest value at index 1 is 2 or 3.
                    case 4:
                        if (language == 0) {//english
                            objective = "Contact the military and convince them to rescue you.";
                        }
                        if (language == 1) {//spanish
                            objective = "Contacta a los militares y convencelos para que te rescaten.";
                        }
                        if (language == 2) {//portuguese
                            objective = "Entre em contato com os militares e convença-os a resgatá-lo.";
                        }
                        break;
                    // Objective 5 shows as done when the quest value at index 3 is nonzero.
                    case 5:
                        if (language == 0) {//english
                            objective = "Clear the runway of debris to allow the plane to land.";
                        }
                        if (language == 1) {//spanish
                            objective = "Despeje la pista de escombros para permitir que el avión aterrice.";
                        }
                        if (language == 2) {//portuguese
                            objective = "Limpe a pista de destroços para permitir que o avião aterre.";
                        }
                        break;
                    case 6:
                        if (language == 0) {//english
                            objective = "Get rescue!";
                        }
                        if (language == 1) {//spanish
                            objective = "¡Sea rescatado!";
                        }
                        if (language == 2) {//portuguese
                            objective = "Seja resgatado!";
                        }
                        break;
                }
                break;
            case 1://military hospital objectives
                switch (objectiveNumber) {
                    // Objective 0 of quest 1 is marked once the city location's explored value
                    // reaches 5.
                    case 0:
                        if (language == 0) {//english
                            objective = "Explore medical facilities for a rescue option.";
                        }
                        if (language == 1) {//spanish
                            objective = "Explore las instalaciones médicas para una opción de rescate.";
                        }
                        if (language == 2) {//portuguese
                            objective = "Explore instalações médicas para uma opção de resgate.";
                        }
                        break;
                    case 1:
                        if (language == 0) {//english
                            objective = "Repair the communications center at the Hospital";
                        }
                        if (language == 1) {//spanish
                            objective = "Reparar el centro de comunicaciones en el Hospital.";
                        }
                        if (language == 2) {//portuguese
                            objective = "Repare o centro de comunicações do Hospital Mercy";
                        }
                        break;
                    case 2:
                        if (language == 0) {//english
                            objective = "Use the Communications Center to make contact.";
                        }
                        if (language == 1) {//spanish
                            objective = "Use el Centro de comunicaciones para hacer contacto.";
                        }
                        if (language == 2) {//portuguese
                            objective = "Use o Centro de Comunicações para fazer contato.";
                        }
                        break;
                    case 3:
                        if (language == 0) {//english
                            objective = "Get the Z Research Information at the Research Center.";
                        }
                        if (language == 1) {//spanish
                            objective = "Obtenga la información de investigación Z en el Centro de investigación.";
                        }
                        if (language == 2) {//portuguese
                            objective = "Obtenha as informações da pesquisa Z no Centro de Pesquisa.";
                        }
                        break;
                    case 4:
                        if (language == 0) {//english
                            objective = "Make contact while in possession of the Z Research Information.";
                        }
                        if (language == 1) {//spanish
                            objective = "Póngase en contacto mientras posee la información de investigación Z.";
                        }
                        if (language == 2) {//portuguese
                            objective = "Faça contato enquanto na posse das Informações de Pesquisa Z.";
                        }
                        break;
                    // This is the row that waits on the turn count at index 7 reaching the
                    // evacuation limit before it is marked.
                    case 5:
                        if (language == 0) {//english
                            objective = "Wait for the rescue chopper.";
                        }
                        if (language == 1) {//spanish
                            objective = "Espera al helicóptero de rescate.";
                        }
                        if (language == 2) {//portuguese
                            objective = "Aguarde o helicóptero de resgate.";
                        }
                        break;
                    // The final objective uses the same text as quest 0's last row and is marked
                    // only when the quest value at index 6 is 6.
                    case 6:
                            if (language == 0) {//english
                                objective = "Get rescue!";
                            }
                            if (language == 1) {//spanish
                                objective = "¡Sea rescatado!";
                            }
                            if (language == 2) {//portuguese
                                objective = "Seja resgatado!";
                            }
                        
                        break;
                }
                break;
        }
        return objective;
    }

    /// <summary>
    /// Exposes the auto-store flag that RefreshOptionsSettings shows on settings children 7 and 8.
    /// </summary>
    public bool GetHasAutoStore() {
        return hasAutoStore;
    }
    /// <summary>
    /// Exposes the auto-unequip flag that RefreshOptionsSettings shows on settings children 10 and
    /// 11.
    /// </summary>
    public bool GetHasAutoUnequip() {
        return hasAutoUnequip;
    }
    /// <summary>
    /// Closes tutorial tooltips and gameplay panels before opening the options panel, so none of
    /// them stay on screen under it.
    /// </summary>
    public void PressPauseButton() {
        TooltipsTutorialLocation.SetActive(false);
        TooltipsTutorialEncampment.SetActive(false);
        TooltipsTutorialAssignJob.SetActive(false);
        TooltipsTutorialAfterAmputation.SetActive(false);
        InventoryUI.SetActive(false);
        SplitJoinGroupPanel.SetActive(false);
        LocationPanel.SetActive(false);
        EncampmentManagerPanel.SetActive(false);
        soundClickSelect.Play();
        OptionsPanel.SetActive(true);

        //set all panels to off
        OptionsVideoHolder.SetActive(false);
        OptionsSoundHolder.SetActive(false);

        //set all panels to off, but settings
        OptionsSettingsHolder.SetActive(true);
        // Besides repeating the holder switch above, this call refreshes the settings check marks
        // from the current flags, so the menu opens showing the live values.
        PressOptionsSettings();//set vales value at the initional panel
    }

    /// <summary>
    /// Hides only the options panel. The gameplay panels closed by PressPauseButton stay hidden
    /// until something else opens them.
    /// </summary>
    public void PressClosePausePanel() {
        soundClickSelect.Play();
        OptionsPanel.SetActive(false);
    }
    /// <summary>
    /// The three tab methods each turn on exactly one of the video, sound and settings holders and
    /// then refresh that tab, so only one holder is ever shown after a tab press.
    /// </summary>
    public void PressOptionsSettings() {
        soundClickSelect.Play();
        //set all panels to off, but settings
        OptionsVideoHolder.SetActive(false);
        OptionsSoundHolder.SetActive(false);
        OptionsSettingsHolder.SetActive(true);

        //refresh
        RefreshOptionsSettings();
    }
    /// <summary>
    /// Shows the video holder and refreshes its contents from RefreshOptionsVideo.
    /// </summary>
    public void PressOptionsVideo() {
        soundClickSelect.Play();
        //set all panels to off, but video
        OptionsVideoHolder.SetActive(true);
        OptionsSoundHolder.SetActive(false);
        OptionsSettingsHolder.SetActive(false);

        //refresh
        RefreshOptionsVideo();

    }
    /// <summary>
    /// Shows the sound holder and refreshes its contents from RefreshOptionsAudio.
    /// </summary>
    public void PressOptionsAudio() {
        soundClickSelect.Play();
        //set all panels to off, but sound
        OptionsVideoHolder.SetActive(false);
        OptionsSoundHolder.SetActive(true);
        OptionsSettingsHolder.SetActive(false);

        //refresh
        RefreshOptionsAudio();
    }

    /// <summary>
    /// Each boolean option takes a pair of children, an on button and an off button, spaced three
    /// apart (1/2, 4/5, 7/8, 10/11, 13/14, 16/17). The GetChild(1) under each button is its
    /// selected mark, and exactly one mark per pair is turned on. For example, hasGrids false turns
    /// off child 4's mark and turns on child 5's.
    /// </summary>
    private void RefreshOptionsSettings() {
        //animations
        if (hasFastAnimation == true) {//true
            OptionsSettingsHolder.transform.GetChild(1).GetChild(1).gameObject.SetActive(true);
            OptionsSettingsHolder.transform.GetChild(2).GetChild(1).gameObject.SetActive(false);
        } else {
            OptionsSettingsHolder.transform.GetChild(1).GetChild(1).gameObject.SetActive(false);
            OptionsSettingsHolder.transform.GetChild(2).GetChild(1).gameObject.SetActive(true);
        }
        // The grid option uses children 4 and 5.
        if (hasGrids == true) {//true
            OptionsSettingsHolder.transform.GetChild(4).GetChild(1).gameObject.SetActive(true);
            OptionsSettingsHolder.transform.GetChild(5).GetChild(1).gameObject.SetActive(false);
        } else {
            OptionsSettingsHolder.transform.GetChild(4).GetChild(1).gameObject.SetActive(false);
            OptionsSettingsHolder.transform.GetChild(5).GetChild(1).gameObject.SetActive(true);
        }
        // The auto-store option uses children 7 and 8.
        if (hasAutoStore == true) {//true
            OptionsSettingsHolder.transform.GetChild(7).GetChild(1).gameObject.SetActive(true);
            OptionsSettingsHolder.transform.GetChild(8).GetChild(1).gameObject.SetActive(false);
        } else {
            OptionsSettingsHolder.transform.GetChild(7).GetChild(1).gameObject.SetActive(false);
            OptionsSettingsHolder.transform.GetChild(8).GetChild(1).gameObject.SetActive(true);
        }
        // The auto-unequip option uses children 10 and 11.
        if (hasAutoUnequip == true) {//true
            OptionsSettingsHolder.transform.GetChild(10).GetChild(1).gameObject.SetActive(true);
            OptionsSettingsHolder.transform.GetChild(11).GetChild(1).gameObject.SetActive(false);
        } else {
            OptionsSettingsHolder.transform.GetChild(10).GetChild(1).gameObject.SetActive(false);
            OptionsSettingsHolder.transform.GetChild(11).GetChild(1).gameObject.SetActive(true);
        }
        // The auto next turn option uses children 13 and 14.
        if (hasAutoNextTurn == true) {//true
            OptionsSettingsHolder.transform.GetChild(13).GetChild(1).gameObject.SetActive(true);
            OptionsSettingsHolder.transform.GetChild(14).GetChild(1).gameObject.SetActive(false);
        } else {
            OptionsSettingsHolder.transform.GetChild(13).GetChild(1).gameObject.SetActive(false);
            OptionsSettingsHolder.transform.GetChild(14).GetChild(1).gameObject.SetActive(true);
        }
        // The tooltip option uses children 16 and 17.
        if (hasShowTooltips == true) {//true
            OptionsSettingsHolder.transform.GetChild(16).GetChild(1).gameObject.SetActive(true);
            OptionsSettingsHolder.transform.GetChild(17).GetChild(1).gameObject.SetActive(false);
        } else {
            OptionsSettingsHolder.transform.GetChild(16).GetChild(1).gameObject.SetActive(false);
            OptionsSettingsHolder.transform.GetChild(17).GetChild(1).gameObject.SetActive(true);
        }

        // Each language branch assigns the same words, so the auto-feed label reads the same in
        // all three languages.
        string hungry = "";
        string veryHungry = "";
        string starving = "";
        if (language == 0) {//english
            hungry = "Hungry";
            veryHungry = "very Hungry";
            starving = "starving";
        }
        if (language == 1) {//spanish
            hungry = "Hungry";
            veryHungry = "very Hungry";
            starving = "starving";
        }
        if (language == 2) {//portuguese
            hungry = "Hungry";
            veryHungry = "very Hungry";
            starving = "starving";
        }

        // An autoFeedTrigger of 0, 1 or 2 selects the hungry, very hungry or starving label in
        // child 19's text. Any other value leaves the label showing whatever it held before.
        if (autoFeedTrigger == 0) {
            OptionsSettingsHolder.transform.GetChild(19).GetChild(0).GetComponent<Text>().text = hungry;
        }
        if (autoFeedTrigger == 1) {
            OptionsSettingsHolder.transform.GetChild(19).GetChild(0).GetComponent<Text>().text = veryHungry;
        }
        if (autoFeedTrigger == 2) {
            OptionsSettingsHolder.transform.GetChild(19).GetChild(0).GetComponent<Text>().text = starving;
        }
    }
}
