/*
 * Supplies the diplomacy screen with NPC chat lines in three languages and fills in the trade
 * panel during a diplomatic encounter. Each message method draws one random index up front, then
 * returns the line for that index in the language given by GetLanguage(). The values 0, 1 and 2
 * select English, Spanish and Portuguese text, and any other value gives an empty string.
 * OpenTradesPanel shows the trade panel and at once calls RefreshDiplomaticTradePanel. That method
 * reads the NPC group's current deals and the player group's stock through their CharacterGroup
 * components and draws one row per deal. auxNPCCharInDiplomacy and auxPlayerInDiplomacy must both
 * be set before the panel is opened.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour {

    /// <summary>
    /// Flashes a "++" marker over the diplomacy view. The text, color and position are all reset on
    /// every call, so the same object can be reused without carrying over state from an earlier
    /// flash.
    /// </summary>
    private void SetGoodReputation() {
        DiplomaticReputationAnimation.GetComponent<Text>().text = "++";
        // Alpha starts at 0, so the label is invisible when it is first activated and the tween
        // below is the only thing that brings it into view.
        DiplomaticReputationAnimation.GetComponent<Text>().color = new Color(0.0f, 0.75f, 0.75f, 0.0f);
        DiplomaticReputationAnimation.GetComponent<RectTransform>().anchoredPosition = new Vector2(245.1f, 62.3f);
        // The object is activated only after the text, color and position are set, so its first
        // visible frame already shows the new values.
        DiplomaticReputationAnimation.SetActive(true);
        // Fades the text alpha toward 1 over 0.5 seconds. Ping-pong looping with a count of 3
        // makes it fade in and out a few times instead of staying lit.
        LeanTween.alphaText(DiplomaticReputationAnimation.GetComponent<RectTransform>(), 1.0f, 0.5f).setLoopPingPong(3);
    }

    /// <summary>
    /// Button handler for closing the chat. The click sound plays before the panel is hidden.
    /// </summary>
    public void PressCloseDiplomaticChatPanel() {
        soundClickSelect.Play();
        // Only the chat panel is hidden here. The trade panel and the diplomacy references are
        // left as they are.
        DiplomaticChatPanel.SetActive(false);
    }

    /// <summary>
    /// Greeting from a hostile group, picked at random from five lines in the current language.
    /// </summary>
    public string HostileInteractionToPlayerMessage() {
        // Random.Range with int arguments excludes the upper bound, so r is 0 to 4 and matches the
        // five cases exactly. A sixth line would need the bound raised to 6 or it could never be
        // picked.
        int r = UnityEngine.Random.Range(0, 5);
        // GetLanguage() is called again for each branch. Only the branch whose value matches runs
        // its switch, and that switch returns, so at most one line is produced per call.
        if (GetLanguage() == 0) {
            switch (r) {
                case 0: return "Time to teach you a lesson.";
                case 1: return "Prepare to die!";
                case 2: return "Die you scum!";
                case 3: return "Die die die!";
                case 4: return "You came here to die!";
            }
        }
        if (GetLanguage() == 1) {
            switch (r) {
                case 0: return "Es hora de darte una lección.";
                case 1: return "¡Prepárate para morir!";
                case 2: return "¡Muere escoria!";
                case 3: return "¡Muere muere muere!";
                case 4: return "¡Has venido a morir!";
            }
        }
        if (GetLanguage() == 2) {
            switch (r) {
                case 0: return "Hora de ensinar uma lição.";
                case 1: return "Prepare-se para morrer!";
                case 2: return "Sua escória, morra!";
                case 3: return "Morra morra morra!";
                case 4: return "Você veio aqui para morrer!";
            }
        }
        // Reached only when the language is not 0, 1 or 2. For those three values r always hits a
        // case, so the switches never fall through.
        return "";
    }

    /// <summary>
    /// One fixed line per language with no random choice. The text is identical to
    /// NeutralInteractionWasRobbedByPlayer.
    /// </summary>
    public string HostileInteractionWasRobbedByPlayer() {
        if (GetLanguage() == 0) {
            return "Take that and don't come back. Now leave.";
        }
        if (GetLanguage() == 1) {
            return "Toma eso y no vuelvas. Ahora vete.";
        }
        if (GetLanguage() == 2) {
            return "Pegue isso e não volte. Agora saia.";
        }
        return "";
    }

    /// <summary>
    /// Hostile reply when the player's demand is refused. Range(0, 3) yields 0 to 2, which covers
    /// the three cases.
    /// </summary>
    public string HostileInteractionRejectedPlayerDemand() {
        int r = UnityEngine.Random.Range(0, 3);
        if (GetLanguage() == 0) {
            switch (r) {
                case 0: return "You're funny, die!";
                case 1: return "Tell that jokes in hell! Die!";
                case 2: return "You demand nothing from us, scum!";
            }
        }
        if (GetLanguage() == 1) {
            switch (r) {
                case 0: return "Eres gracioso, muere!";
                case 1: return "¡Cuenta ese chiste en el infierno! ¡Muere!";
                case 2: return "¡No nos exiges nada, escoria!";
            }
        }
        if (GetLanguage() == 2) {
            switch (r) {
                case 0: return "Você é engraçado, morra!";
                case 1: return "Conte essas piadas no inferno! Morre!";
                case 2: return "Você não exige nada de nós, escória!";
            }
        }
        return "";
    }

    /// <summary>
    /// Hostile reply to an offer it accepts. r is 0 to 3, one value per line.
    /// </summary>
    public string HostileInteractionAfterGoodOffer() {
        int r = UnityEngine.Random.Range(0, 4);
        if (GetLanguage() == 0) {
            switch (r) {
                case 0: return "Alright, now move along or else ...";
                case 1: return "Sounds good, now get lost.";
                case 2: return "So you acknowledge our superiority, out of our sight rat.";
                case 3: return "That buys you some time, go away.";
            }
        }
        if (GetLanguage() == 1) {
            switch (r) {
                case 0: return "Muy bien, ahora muévete o si no ...";
                case 1: return "Suena bien, ahora vete.";
                case 2: return "Entonces reconoces nuestra superioridad, fuera de nuestra vista.";
                case 3: return "Eso te compra algum tiempo, fuera de nuestra vista.";
            }
        }
        if (GetLanguage() == 2) {
            switch (r) {
                case 0: return "Tudo bem, agora desaparece ou ...";
                case 1: return "Parece bom, agora va embora.";
                case 2: return "Então você reconhece nossa superioridade, fora da nossa vista, ratazana.";
                case 3: return "Isso te compra algum tempo, fora da nossa vista.";
            }
        }
        return "";
    }

    /// <summary>
    /// Hostile reply to an offer it rejects. Range(0, 2) gives only 0 or 1, so each language has
    /// exactly two lines.
    /// </summary>
    public string HostileInteractionAfterBadOffer() {
        int r = UnityEngine.Random.Range(0, 2);
        if (GetLanguage() == 0) {
            switch (r) {
                case 0: return "You scum, taking us for fools, there's plenty of wood, die!";
                case 1: return "Wood? This is worthless! Die scum!";
            }
        }
        if (GetLanguage() == 1) {
            switch (r) {
                case 0: return "¡Escoria, tomándonos como tontos, muere!";
                case 1: return "Esto no tiene valor! ¡Muere!";
            }
        }
        if (GetLanguage() == 2) {
            switch (r) {
                case 0: return "Sua escória, acha que somos tolos, morra!";
                case 1: return "Isso não vale nada! Morra!";
            }
        }
        return "";
    }

    /// <summary>
    /// Demand issued when a hostile group raids for a survivor. One of two lines is chosen at
    /// random.
    /// </summary>
    public string HostileInteractionRaidForSurvivorsMessage() {
        int r = UnityEngine.Random.Range(0, 2);
        if (GetLanguage() == 0) {
            switch (r) {
                case 0: return "Halt! Give us one of yours and we let the rest of you live.";
                case 1: return "Hold on right there! You people seem nice but there's no place for good people anymore. Give us one of yours and we let the rest of you live.";
            }
        }
        if (GetLanguage() == 1) {
            switch (r) {
                case 0: return "¡Detenganse! ¡Danos uno de los tuyos y dejaremos que el resto de ustedes viva!";
                case 1: return "¡Sosténganse justo ahí! Ustedes parecen agradables, pero ya no hay lugar para buenas personas. ¡Danos uno de los tuyos y dejaremos que el resto de ustedes viva!";
            }
        }
        if (GetLanguage() == 2) {
            switch (r) {
                case 0: return "Pare! Dê-nos um dos seus e vamos deixar o resto de vocês viver!";
                case 1: return "Quietos ai! Vocês parecem legais, mas já não há lugar para boas pessoas. Dê-nos um dos seus e vamos deixar o resto de vocês viver!!";
            }
        }
        return "";
    }

    /// <summary>
    /// Raid demand for the player's supplies. It has a single fixed line per language, so no random
    /// number is drawn.
    /// </summary>
    public string HostileInteractionRaidForItemsMessage() {
        if (GetLanguage() == 0) {
            return "Hold on right there! You people seem nice but there's no place for good people anymore. Hand over your supplies, all of it!";
        }
        if (GetLanguage() == 1) {
            return "¡Sosténganse justo ahí! Ustedes parecen agradables, pero ya no hay lugar para buenas personas. ¡Entregue sus suministros, todo!";
        }
        if (GetLanguage() == 2) {
            return "Quietos ai! Vocês parecem legais, mas já não há lugar para boas pessoas. Entregue seus suprimentos, tudo!";
        }

        return "";
    }

    /// <summary>
    /// Hostile group that turns the player away without attacking. r is 0 or 1.
    /// </summary>
    public string HostileInteractionNPCHostileButNotAgressive() {
        int r = UnityEngine.Random.Range(0, 2);
        if (GetLanguage() == 0) {
            switch (r) {
                case 0: return "Get lost before things can get worse.";
                case 1: return "You scum, out of our sight.";
            }
        }
        if (GetLanguage() == 1) {
            switch (r) {
                case 0: return "Piérdete antes de que las cosas puedan empeorar.";
                case 1: return "Basura, fuera de nuestra vista.";
            }
        }
        if (GetLanguage() == 2) {
            switch (r) {
                case 0: return "Se perca antes que as coisas piorem.";
                case 1: return "Seus lixos, fora da nossa vista.";
            }
        }

        return "";
    }

    /// <summary>
    /// Neutral group thanking the player for an offer. Two lines, chosen by r in 0 to 1.
    /// </summary>
    public string NeutralInteractionAfterGoodOffer() {
        int r = UnityEngine.Random.Range(0, 2);
        if (GetLanguage() == 0) {
            switch (r) {
                case 0: return "Alright, we appreciate it.";
                case 1: return "Thank you for the offer.";
            }
        }
        if (GetLanguage() == 1) {
            switch (r) {
                case 0: return "Muy bien, lo apreciamos.";
                case 1: return "Gracias por la oferta.";
            }
        }
        if (GetLanguage() == 2) {
            switch (r) {
                case 0: return "Tudo bem, nós apreciamos isso.";
                case 1: return "Obrigado pela oferta.";
            }
        }

        return "";
    }

    /// <summary>
    /// Friendly group thanking the player for an offer. It follows the same two-line pattern as the
    /// neutral version.
    /// </summary>
    public string FriendlyInteractionAfterGoodOffer() {
        int r = UnityEngine.Random.Range(0, 2);
        if (GetLanguage() == 0) {
            switch (r) {
                case 0: return "Thank you, we really appreciate it.";
                case 1: return "We will put these to good use, thank you, friend.";
            }
        }
        if (GetLanguage() == 1) {
            switch (r) {
                case 0: return "Gracias, realmente lo apreciamos.";
                case 1: return "Le daremos un buen uso, gracias amigo.";
            }
        }
        if (GetLanguage() == 2) {
            switch (r) {
                case 0: return "Obrigado, nós realmente apreciamos isso.";
                case 1: return "Vamos colocar isso em bom uso, obrigado, amigo.";
            }
        }

        return "";
    }

    /// <summary>
    /// Greeting from a neutral group. Five lines, matching Range(0, 5).
    /// </summary>
    public string NeutralInteractionToPlayerMessage() {
        int r = UnityEngine.Random.Range(0, 5);
        if (GetLanguage() == 0) {
            switch (r) {
                case 0: return "Yes, what do you need?";
                case 1: return "What do you want? Make it quick.";
                case 2: return "Is there anything you need?";
                case 3: return "Can we help you?";
                case 4: return "Yes, make it quick. We have other affairs to take care of.";
            }
        }
        if (GetLanguage() == 1) {
            switch (r) {
                case 0: return "¿Si, qué necesitas?";
                case 1: return "¿Qué deseas? Hazlo rápido.";
                case 2: return "¿Hay algo que necesites?";
                case 3: return "¿Podemos ayudarte?";
                case 4: return "Sí, hazlo rápido. Tenemos otros asuntos que atender.";
            }
        }
        if (GetLanguage() == 2) {
            switch (r) {
                case 0: return "Sim, o que você precisa?";
                case 1: return "O que você quer? Seja rápido.";
                case 2: return "Precisa de algo?";
                case 3: return "Podemos ajuda-lo?";
                case 4: return "Sim, seja rápido. Temos outros assuntos para resolver.";
            }
        }
        return "";
    }

    /// <summary>
    /// Neutral group's line after being robbed. It returns the same fixed text as the hostile
    /// version.
    /// </summary>
    public string NeutralInteractionWasRobbedByPlayer() {
        if (GetLanguage() == 0) {
            return "Take that and don't come back. Now leave.";
        }
        if (GetLanguage() == 1) {
            return "Toma eso y no vuelvas. Ahora vete.";
        }
        if (GetLanguage() == 2) {
            return "Pegue isso e não volte. Agora saia.";
        }
        return "";
    }

    /// <summary>
    /// Friendly group's line after being robbed. One of two lines is picked, both telling the
    /// player to leave.
    /// </summary>
    public string FriendlyInteractionWasRobbedByPlayer() {
        int r = UnityEngine.Random.Range(0, 2);
        if (GetLanguage() == 0) {
            switch (r) {
                case 0: return "We had you as a friend, but you revealed to be scum. Now leave.";
                case 1: return "Take that and don't come back, you are no longer welcome here. Now leave.";
            }
        }
        if (GetLanguage() == 1) {
            switch (r) {
                case 0: return "Te teníamos como amigo, pero revelaste ser escoria. Ahora vete.";
                case 1: return "Toma eso y no vuelvas, ya no eres bienvenido aquí. Ahora vete.";
            }
        }
        if (GetLanguage() == 2) {
            switch (r) {
                case 0: return "Tínhamos você como amigo, mas você revelou ser escória. Agora saia.";
                case 1: return "Pegue isso e não volte, você não é mais bem-vindo aqui. Agora saia.";
            }
        }
        return "";
    }

    /// <summary>
    /// Neutral refusal of a player's demand. r is 0 to 2, one value per line.
    /// </summary>
    public string NeutralInteractionRejectedPlayerDemand() {
        int r = UnityEngine.Random.Range(0, 3);
        if (GetLanguage() == 0) {
            switch (r) {
                case 0: return "No way. You are knocking at the wrong door.";
                case 1: return "You're funny, but no. Move along.";
                case 2: return "You demand nothing from us. Now move.";
            }
        }
        if (GetLanguage() == 1) {
            switch (r) {
                case 0: return "De ninguna manera. Estás en la puerta equivocada.";
                case 1: return "Eres gracioso, pero no. Muévete.";
                case 2: return "No nos exiges nada. Ahora muévete.";
            }
        }
        if (GetLanguage() == 2) {
            switch (r) {
                case 0: return "De jeito nenhum. Veio bater á porta errada.";
                case 1: return "Você é engraçado, mas não. Va embora.";
                case 2: return "Você não exige nada de nós.";
            }
        }
        return "";
    }

    /// <summary>
    /// Friendly refusal of a player's demand. Three lines match Range(0, 3).
    /// </summary>
    public string FriendlyInteractionRejectedPlayerDemand() {
        int r = UnityEngine.Random.Range(0, 3);
        if (GetLanguage() == 0) {
            switch (r) {
                case 0: return "That's not something you demand from a friend. So sad.";
                case 1: return "You demand nothing from us, friend.";
                case 2: return "I thought we were friends, but that request is pathetic.";
            }
        }
        if (GetLanguage() == 1) {
            switch (r) {
                case 0: return "Eso no es algo que le exiges a un amigo. Muy triste.";
                case 1: return "No nos exiges nada, amigo.";
                case 2: return "Pensé que éramos amigos, pero esa solicitud es patética.";
            }
        }
        if (GetLanguage() == 2) {
            switch (r) {
                case 0: return "Isso não é algo que você exige de um amigo. Tão triste.";
                case 1: return "Você não exige nada de nós, amigo.";
                case 2: return "Eu pensei que éramos amigos, mas esse pedido é patético.";
            }
        }
        return "";
    }

    /// <summary>
    /// Neutral group declining to talk at all. r is 0 or 1.
    /// </summary>
    public string NeutralInteractionToPlayerMessageNoDialog() {
        int r = UnityEngine.Random.Range(0, 2);
        if (GetLanguage() == 0) {
            switch (r) {
                case 0: return "We don't feel comfortable to talk with you right now.";
                case 1: return "We have nothing to talk right now.";
            }
        }
        if (GetLanguage() == 1) {
            switch (r) {
                case 0: return "No nos sentimos cómodos para hablar con usted en este momento.";
                case 1: return "No tenemos nada que hablar en este momento.";
            }
        }
        if (GetLanguage() == 2) {
            switch (r) {
                case 0: return "Não nos sentimos à vontade para conversar com você agora.";
                case 1: return "Não temos nada para conversar agora.";
            }
        }
        return "";
    }

    /// <summary>
    /// Greeting from a friendly group. Five lines, matching Range(0, 5).
    /// </summary>
    public string FriendlyInteractionToPlayerMessage() {
        int r = UnityEngine.Random.Range(0, 5);
        if (GetLanguage() == 0) {
            switch (r) {
                case 0: return "Hello friend, what do you need?";
                case 1: return "Hello, what do you have in mind?";
                case 2: return "We are not alone anymore, we have you. How can we help?";
                case 3: return "Hello friend, what can we do for you?";
                case 4: return "Friend, how can we assist?";
            }
        }
        if (GetLanguage() == 1) {
            switch (r) {
                case 0: return "¿Hola amigo, ¿que necesitas?";
                case 1: return "¿Hola que tienes en mente hoy?";
                case 2: return "Ya no estamos solos, te tenemos a ti. ¿Cómo podemos ayudar?";
                case 3: return "Hola amigo, ¿qué podemos hacer por ti?";
                case 4: return "Amigo, ¿cómo podemos ayudar?";
            }
        }
        if (GetLanguage() == 2) {
            switch (r) {
                case 0: return "Olá amigo, o que você precisa?";
                case 1: return "Olá, o que você tem em mente?";
                case 2: return "Não estamos mais sozinhos, temos você. Como podemos ajudar?";
                case 3: return "Olá amigo, o que podemos fazer por você?";
                case 4: return "Amigo, como podemos ajudar?";
            }
        }
        return "";
    }

    /// <summary>
    /// The panel is activated first and then refreshed, so every opening repaints the rows from the
    /// current deals and the player's current stock.
    /// </summary>
    public void OpenTradesPanel() {
        DiplomaticTradePanel.SetActive(true);
        RefreshDiplomaticTradePanel();
    }

    /// <summary>
    /// Rebuilds the trade panel for the NPC and player groups currently in diplomacy. It writes a
    /// header with the turns left until new deals, then one row per current deal. Each row shows
    /// its item, shows only the resource costs above zero, colors each cost by whether the player
    /// can pay it, and enables the row only if every cost is met.
    /// </summary>
    void RefreshDiplomaticTradePanel() {
        // Write the turns until the NPC will have a new trade to offer
        if (language == 0) {
            // This reads the language field directly rather than GetLanguage(). For any value
            // other than 0, 1 or 2, the header text is left as it was. The turn count comes from
            // GetTurnUntilNewDeal() and is joined into the string.
            DiplomaticTradePanel.gameObject.transform.GetChild(1).GetComponent<Text>().text = "AVAILABLE TRADES (REFRESH IN " + auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetTurnUntilNewDeal() + " TURNS)";
        }
        if (language == 1) {
            DiplomaticTradePanel.gameObject.transform.GetChild(1).GetComponent<Text>().text = "NEGOCIOS DISPONIBLES (Se Actualizan en " + auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetTurnUntilNewDeal() + " turnos)";
        }
        if (language == 2) {
            DiplomaticTradePanel.gameObject.transform.GetChild(1).GetComponent<Text>().text = "TROCAS DISPONIVEIS (Actualizam em " + auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetTurnUntilNewDeal() + " turnos)";
        }

        // Deal a is drawn into the panel child at index 3 + a. For example, two current deals fill
        // children 3 and 4. The panel therefore needs at least 3 + Count children, or GetChild
        // fails.
        for (int a = 0; a < auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals().Count; a++) {
            // Starts as affordable. Any cost the player cannot cover sets it to false. Costs of
            // zero never touch it, so a deal whose six costs are all zero stays enabled.
            bool b = true;

            // The value stored in the deal list is used as an index into both tradeItemID and the
            // rows of tradeCosts. Child 13 of the row's cost container is the image that shows the
            // item being bought.
            SetCorrectItemImageAccordingToItem(DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(13).gameObject, new Item(tradeItemID[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[a]]));

            // Wood
            if (tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[a], 0] > 0) {
                // In the cost container, resource column k of tradeCosts uses child 2k as its icon
                // and child 2k + 1 as its number label. For wood, column 0, those are children 0
                // and 1. Both are shown only when the cost is positive.
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(0).gameObject.SetActive(true);
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(1).gameObject.SetActive(true);
                // Prepending "" turns the integer cost into the label text.
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(1).GetComponent<Text>().text = "" + tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[a], 0];

                // A cost equal to the stock still counts as affordable. For example, a wood cost
                // of 3 with 3 wood gives a white label, while the same cost with 2 wood gives red.
                if (auxPlayerInDiplomacy.GetComponent<CharacterGroup>().GetWoodInNumber() >= tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[a], 0]) {
                    DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(1).GetComponent<Text>().color = new Color(1, 1, 1);
                }
                else {
                    // A dark red label marks the shortfall, and clearing b disables the whole row
                    // further down.
                    DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(1).GetComponent<Text>().color = new Color(0.75f, 0.0f, 0.0f);
                    b = false;
                }
            }
            else {
                // A zero cost hides both the icon and the label, so the row lists only the
                // resources the deal really needs.
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(0).gameObject.SetActive(false);
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(1).gameObject.SetActive(false);
            }

            // Building Materials
            if (tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[a], 1] > 0) {
                // Building materials use column 1 of tradeCosts and children 2 and 3, following
                // the 2k and 2k + 1 layout.
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(2).gameObject.SetActive(true);
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(3).gameObject.SetActive(true);
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(3).GetComponent<Text>().text = "" + tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[a], 1];

                // Checked against GetConstructionMaterialsNumber(), using the same rule where a
                // cost equal to the stock passes.
                if (auxPlayerInDiplomacy.GetComponent<CharacterGroup>().GetConstructionMaterialsNumber() >= tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[a], 1]) {
                    DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(3).GetComponent<Text>().color = new Color(1, 1, 1);
                }
                else {
                    DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(3).GetComponent<Text>().color = new Color(0.75f, 0.0f, 0.0f);
                    b = false;
                }
            }
            else {
                // A zero building-materials cost hides its icon and label and leaves b untouched.
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(2).gameObject.SetActive(false);
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(3).gameObject.SetActive(false);
            }

            // Tools
            if (tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[a], 2] > 0) {
                // Tools use column 2 and children 4 and 5.
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(4).gameObject.SetActive(true);
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(5).gameObject.SetActive(true);
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(5).GetComponent<Text>().text = "" + tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[a], 2];

                // Compared with the player's GetToolsNumber(). A shortfall turns the label red and
                // clears b.
                if (auxPlayerInDiplomacy.GetComponent<CharacterGroup>().GetToolsNumber() >= tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[a], 2]) {
                    DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(5).GetComponent<Text>().color = new Color(1, 1, 1);
                }
                else {
                    DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(5).GetComponent<Text>().color = new Color(0.75f, 0.0f, 0.0f);
                    b = false;
                }
            }
            else {
                // A zero tools cost hides children 4 and 5.
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(4).gameObject.SetActive(false);
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(5).gameObject.SetActive(false);
            }

            // Mechanic pieces
            if (tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[a], 3] > 0) {
                // Mechanic pieces use column 3 and children 6 and 7.
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(6).gameObject.SetActive(true);
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(7).gameObject.SetActive(true);
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(7).GetComponent<Text>().text = "" + tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[a], 3];

                // Compared with GetMechanicPiecesNumber(). The same rule applies as for the other
                // resources.
                if (auxPlayerInDiplomacy.GetComponent<CharacterGroup>().GetMechanicPiecesNumber() >= tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[a], 3]) {
                    DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(7).GetComponent<Text>().color = new Color(1, 1, 1);
                }
                else {
                    DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(7).GetComponent<Text>().color = new Color(0.75f, 0.0f, 0.0f);
                    b = false;
                }
            }
            else {
                // A zero mechanic-pieces cost hides children 6 and 7.
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(6).gameObject.SetActive(false);
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(7).gameObject.SetActive(false);
            }

            // Circuits
            if (tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[a], 4] > 0) {
                // Circuits use column 4 and children 8 and 9.
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(8).gameObject.SetActive(true);
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(9).gameObject.SetActive(true);
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(9).GetComponent<Text>().text = "" + tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[a], 4];

                // Compared with GetCircuitsNumber(). A shortfall marks the label red and clears b.
                if (auxPlayerInDiplomacy.GetComponent<CharacterGroup>().GetCircuitsNumber() >= tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[a], 4]) {
                    DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(9).GetComponent<Text>().color = new Color(1, 1, 1);
                }
                else {
                    DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(9).GetComponent<Text>().color = new Color(0.75f, 0.0f, 0.0f);
                    b = false;
                }
            }
            else {
                // A zero circuits cost hides children 8 and 9.
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(8).gameObject.SetActive(false);
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(9).gameObject.SetActive(false);
            }

            // Advanced Tools
            if (tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[a], 5] > 0) {
                // Advanced tools use column 5 and children 10 and 11. This is the last cost
                // column, so the loop reads columns 0 to 5 of tradeCosts.
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(10).gameObject.SetActive(true);
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(11).gameObject.SetActive(true);
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(11).GetComponent<Text>().text = "" + tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[a], 5];

                // Compared with GetAdvancedToolsNumber(). This is the final check that can clear b
                // before the row state is set.
                if (auxPlayerInDiplomacy.GetComponent<CharacterGroup>().GetAdvancedToolsNumber() >= tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[a], 5]) {
                    DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(11).GetComponent<Text>().color = new Color(1, 1, 1);
                }
                else {
                    DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(11).GetComponent<Text>().color = new Color(0.75f, 0.0f, 0.0f);
                    b = false;
                }
            }
            else {
                // A zero advanced-tools cost hides children 10 and 11.
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(10).gameObject.SetActive(false);
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(1).GetChild(11).gameObject.SetActive(false);
            }

            // Check if the player can do this trade
            if (b) {
                // The row can be paid for in full. Its button image accepts pointer raycasts
                // again, and its MouseOver component is re-enabled, so the row responds to the
                // pointer.
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(0).GetComponent<Image>().raycastTarget = true;
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(0).GetComponent<MouseOver>().enabled = true;
                // A lighter background and a green accent on the button's child 1 mark the deal as
                // available.
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(0).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f);
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(0).GetChild(1).GetComponent<Image>().color = new Color(0, 0.5f, 0);
            }
            else {
                // At least one cost is not met, so pointer raycasts and MouseOver are switched off
                // and the row stops reacting to the pointer. Because each refresh sets both states
                // explicitly, a row disabled earlier becomes usable once the player has enough
                // stock.
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(0).GetComponent<Image>().raycastTarget = false;
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(0).GetComponent<MouseOver>().enabled = false;
                // A darker background and a black accent mark the deal as unavailable. These
                // values mirror the enabled branch so the two states can be told apart.
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(0).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f);
                DiplomaticTradePanel.gameObject.transform.GetChild(3 + a).GetChild(0).GetChild(1).GetComponent<Image>().color = new Color(0, 0, 0);
            }
        }
    }
}
