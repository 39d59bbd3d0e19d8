/*
 * Moves character groups across the hex grid. MoveCharacterGroup drives player-controlled groups,
 * MoveZombieGroup drives zombie groups and MoveNPCGroupTo drives NPC groups, and each starts a
 * coroutine. Every move follows the same pattern: free the old cell's IsOcupied flag, occupy the
 * new one, set the sorting order from the tile and tween along a four-point Bezier curve whose
 * duration grows with hex distance. After the step, the player walk resolves loot, temp locations
 * and supply crates. Zombie and NPC steps resolve proximity mines, and NPC steps also update raid,
 * scavenge and home behaviour state. MakeGroupAppear fades the group's three sprites back to full
 * visibility.
 */
using UnityEngine;
using Gamelogic.Grids;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

    public partial class CharacterGroup : MonoBehaviour
    {
        /// <summary>
        /// Waits 0.2 s of real time, then fades shadow, base and sprite back in and waits until all
        /// three tweens end. Real-time waits keep running when Time.timeScale is zero. Cancelling
        /// first stops any fade still running on these objects from fighting the new one.
        /// </summary>
        private IEnumerator FadeGroupToEncampmentExit()
        {
            yield return new WaitForSecondsRealtime(0.2f);

            LeanTween.cancel(characterShadow);
            LeanTween.cancel(characterBase);
            LeanTween.cancel(characterSprite);

            // All three fades last 0.2 s. The shadow only goes to half alpha, so it stays
            // translucent like the colour set below.
            LeanTween.alpha(characterShadow, 0.5f, 0.2f);
            LeanTween.alpha(characterBase, 1f, 0.2f);  // 1f is the target alpha
            LeanTween.alpha(characterSprite, 1f, 0.2f);  // 1f is the target alpha


            // The three waits run one after another, but each tween has the same length, so
            // together they last about as long as the slowest fade.
            yield return new WaitUntil(() => !LeanTween.isTweening(characterBase));
            yield return new WaitUntil(() => !LeanTween.isTweening(characterSprite));
            yield return new WaitUntil(() => !LeanTween.isTweening(characterShadow));

            // Setting the colours outright after the tweens pins the exact end state. It also sets
            // RGB: black for the shadow and white for base and sprite, which the alpha tweens
            // never touch.
            characterShadow.GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f, 0.5f);
            characterSprite.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            characterBase.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }

        public void MakeGroupAppear()
        {
            // Starting the coroutine by its string name lets StopCoroutine with the same string
            // stop it. Renaming the method would make this call find nothing, and the compiler
            // would not catch it.
            StartCoroutine("FadeGroupToEncampmentExit");
        }


        public void MoveCharacterGroup(IEnumerable<PointyHexPoint> path)
        {
            // Any job the map generator holds for this group is dropped before the walk starts, so
            // a moved group does not keep a stale assignment.
            mapGenerator.RemoveAnyCharacterJob(this.gameObject);
            StartCoroutine(MoveCharacter(path));
        }

        /// <summary>
        /// Walks a controllable group along the path one cell per iteration, spending one action
        /// point per step. The first element is treated as the current cell and skipped (counter
        /// 0). A step onto a temp-location cell or a supply-crate cell ends the walk there. The two
        /// example lines below trace a budget of 2 on a five-point path.
        /// </summary>
        private IEnumerator MoveCharacter(IEnumerable<PointyHexPoint> path)
        {
            IEnumerable<PointyHexPoint> thisPath = path;

            // This call and DisableNextTurnProtector at the end bracket the whole walk. The
            // disable runs only if the coroutine reaches its last lines.
            gameManager.EnableNextTurnProtector();

            if (IsControllable)
            {
                int counter = 0;
                // pathNumber is the index of the path's final point. Example: a path of 5 points
                // gives 4.
                int pathNumber = thisPath.ToPointList().Count - 1;
                // The budget is captured before the loop because actionPoints is decremented as
                // the group moves, while counter is compared against the starting value.
                int actionPointsRemaining = actionPoints;

                foreach (PointyHexPoint hexP in path)
                {

                    // Once counter passes the starting budget, the rest of the path cannot be
                    // walked this turn, so the path's final point is stored as a pending
                    // destination with its marker. Trace with 2 points and a 5-point path:
                    // counters 1 and 2 move the group, and counters 3 and 4 only set the
                    // destination to index 4.
                    if (counter > actionPointsRemaining)
                    {
                        // The marker at the previously stored destination is hidden before
                        // currentPositionToGo is overwritten, so only one target marker shows.
                        mapGenerator.GetGrid()[currentPositionToGo].GetComponent<WalkableNodeCell>().TargetHexPosition.SetActive(false);
                        currentPositionToGo = thisPath.ToPointList()[pathNumber];
                        hasPointToGo = true;
                        // The new marker is shown only while this group is the selected one.
                        if (mapGenerator.selectedCharacterGroup != null && mapGenerator.selectedCharacterGroup.Equals(gameObject))
                        {
                            mapGenerator.GetGrid()[currentPositionToGo].GetComponent<WalkableNodeCell>().TargetHexPosition.SetActive(true);
                        }

                    }

                    // Counter 0 is the starting cell. The actionPoints check stops movement once
                    // the budget reaches zero, even though the loop keeps iterating.
                    if (counter != 0 && actionPoints > 0)
                    {
                        canAction = false;


                        // Moving toward the west flips the sprite horizontally, and moving east
                        // shows it unflipped.
                        if(IsMoveLeftOrRight(currentPositionCell, hexP))
                        {
                            characterSprite.GetComponent<SpriteRenderer>().flipX = true;
                        }
                        else
                        {
                        characterSprite.GetComponent<SpriteRenderer>().flipX = false;
                        }

                        actionPoints--;

                        // Writes the remaining points into a text element found by child index
                        // under the corner UI container, so the UI hierarchy must keep that shape.
                        gameManager.CharacterUI_ContainerCorner.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = $"{actionPoints}";
                        RefreshActionPointsUI();
                        
                    
                        // Frees the cell being left before the group claims the next one.
                        mapGenerator.GetGrid()[GetComponent<CharacterGroup>().currentPositionCell].GetComponent<WalkableNodeCell>().IsOcupied = false;
                        // This runs before currentPositionCell is updated, so the location looked
                        // up is the one the group is leaving.
                        if (mapGenerator.IsInLocationPlayerEncampment(this.gameObject) || mapGenerator.IsCharacterInLocationButNotPlayerEncampment(this.gameObject))
                        {
                            mapGenerator.GetLocationWithThePoint(currentPositionCell).GetComponent<Location>().HideGroupInsideIn();
                        }
                        PointyHexPoint previousPositionCell = currentPositionCell;
                        currentPositionCell = hexP;

                        // Reaching the stored destination clears the pending flag and hides its
                        // marker.
                        if (currentPositionToGo == currentPositionCell)
                        {
                            hasPointToGo = false;
                            mapGenerator.GetGrid()[currentPositionToGo].GetComponent<WalkableNodeCell>().TargetHexPosition.SetActive(false);
                        }

                        SpriteCell positionInCell = mapGenerator.GetGrid()[hexP];
                        positionInCell.GetComponent<WalkableNodeCell>().IsOcupied = true;

                        // characterVecCompensator offsets the group from the tile's transform
                        // position so it is drawn at the right spot on the hex.
                        Vector3 targetVec = positionInCell.transform.position + mapGenerator.characterVecCompensator;


                        // Taking the tile sprite's sortingOrder keeps the group's draw order in
                        // step with the cell it stands on.
                        SetSortingLayer(positionInCell.GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder);
                        SetLineOfSight();

                        // Tween time is 0.18 s per unit of hex distance. Example: a neighbour at
                        // distance 1 gives 0.18 s, and distance 2 gives 0.36 s.
                        int distantToAdd = mapGenerator.RealDistanceFromPoints(previousPositionCell, hexP);
                        // The curve runs from the current position through two control points to
                        // the target. Both helpers get a division factor of 6, which sets how high
                        // the arc lifts.
                        LTBezierPath ltbPath = new LTBezierPath(new Vector3[] { this.transform.position, GetFirstBezierPoint(this.transform.position, targetVec, 6),  GetSecondBezierPoint(this.transform.position, targetVec, 6), targetVec });
                        LeanTween.move(gameObject, ltbPath.pts, 0.18f * distantToAdd).setOrientToPath2d(false);

                        UpdateCharacterAfterMove();
                        if (positionInCell.GetComponent<WalkableNodeCell>().IsForest)
                        {
                            PlayMoveForestSound();
                        }
                        else
                        {
                            sound_move.Play();
                        }


                        // Each step waits 0.3 s of real time, which is longer than the 0.18 s
                        // tween for a single-hex step, before the cell's contents are checked.
                        yield return new WaitForSecondsRealtime(0.3f);
                    
                        // Any temp location on the cell is fully resolved here, and the break at
                        // the end of this block stops the walk on this cell.
                        if (mapGenerator.HasAnyTempLocation(currentPositionCell))
                        {
                            //////////////FOUND NORMAL GAME LOOT
                            if (mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().IsReadyToBeLoot() == true && InventoryIsFull() == false && mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().GetQuestNumber() == 0)
                            {
                                // There is a 1-in-10 chance (Range(0,10) returns 0 to 9) of a game
                                // event instead of an item, but only for location types below 4 or
                                // equal to 10. Otherwise the item dice below runs.
                                if (UnityEngine.Random.Range(0, 10) == 0 && (mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().GetTypeOfTempLocation() < 4 || mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().GetTypeOfTempLocation() == 10))
                                {
                                    if(mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().GetTypeOfTempLocation() < 4)
                                    {
                                        //building
                                        int foundThis = UnityEngine.Random.Range(0, 4);
                                        if (foundThis == 0 || foundThis == 1)
                                        {
                                            // The integer Random.Range excludes its maximum, so
                                            // the character index lies between
                                            // GetRandomAliveCharacterIndex() and Count minus 1.
                                            // Example: 1 and 3 give 1 or 2.
                                            gameManager.SetGameEvent(9, this.gameObject, UnityEngine.Random.Range(GetRandomAliveCharacterIndex(), listOfCharacters.Count));
                                        }

                                        if (foundThis == 2)
                                        {
                                            // Event 13 is raised only while both the group and the
                                            // total player survivors are below the character
                                            // limit. Otherwise the roll falls back to event 9.
                                            if (GetListOfCharacters().Count < gameManager.GetCharacterMaxLimit() && mapGenerator.GetTotalNumberOfPlayerSurvivors() < gameManager.GetCharacterMaxLimit())
                                            {
                                                gameManager.SetGameEvent(13, this.gameObject, UnityEngine.Random.Range(GetRandomAliveCharacterIndex(), listOfCharacters.Count));
                                            }
                                            else
                                            {
                                                gameManager.SetGameEvent(9, this.gameObject, UnityEngine.Random.Range(GetRandomAliveCharacterIndex(), listOfCharacters.Count));
                                            }

                                        }

                                        if (foundThis == 3)
                                        {
                                            gameManager.SetGameEvent(14, this.gameObject, UnityEngine.Random.Range(GetRandomAliveCharacterIndex(), listOfCharacters.Count));
                                        }
                                    }

                                    if (mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().GetTypeOfTempLocation() == 10)
                                    {
                                        // While the player survivors are below the limit, one of
                                        // four events is picked evenly. At the limit, event 27 is
                                        // always raised.
                                        if (mapGenerator.GetTotalNumberOfPlayerSurvivors() < gameManager.GetCharacterMaxLimit())
                                        {
                                            //building
                                            int foundThis = UnityEngine.Random.Range(0, 4);
                                            if (foundThis == 0)
                                            {
                                                gameManager.SetGameEvent(5, this.gameObject, UnityEngine.Random.Range(GetRandomAliveCharacterIndex(), listOfCharacters.Count));
                                            }

                                            if (foundThis == 1)
                                            {
                                                gameManager.SetGameEvent(6, this.gameObject, UnityEngine.Random.Range(GetRandomAliveCharacterIndex(), listOfCharacters.Count));
                                            }

                                            if (foundThis == 2)
                                            {
                                                gameManager.SetGameEvent(7, this.gameObject, UnityEngine.Random.Range(GetRandomAliveCharacterIndex(), listOfCharacters.Count));
                                            }

                                            if (foundThis == 3)
                                            {
                                                gameManager.SetGameEvent(27, this.gameObject, UnityEngine.Random.Range(GetRandomAliveCharacterIndex(), listOfCharacters.Count));
                                            }

                                        }
                                        else
                                        {
                                            gameManager.SetGameEvent(27, this.gameObject, UnityEngine.Random.Range(GetRandomAliveCharacterIndex(), listOfCharacters.Count));
                                        }
                                    }

                                }
                                else
                                {
                                    // The same alive-character index names the finder in whichever
                                    // notification is sent below.
                                    int indexMovingCharacter = GetRandomAliveCharacterIndex();
                                    

                                    // Range(0,21) yields 0 to 20, and every value hits exactly one
                                    // branch: 4/21 melee weapon, 1/21 firearm, 4/21 cloth, 5/21
                                    // accessory (9 to 12 and 20), 2/21 medical and 5/21 food.
                                    int diceToGiveItem = UnityEngine.Random.Range(0, 21);
                                    if (diceToGiveItem == 0 || diceToGiveItem == 1 || diceToGiveItem == 2 || diceToGiveItem == 3)
                                    {
                                        gameManager.SetMessageFoundMeleeWeaponOnCar();
                                        GiveRandomMeleeWeapon();
                                        gameManager.SetNotificationFoundNewItem(this.gameObject, indexMovingCharacter, ListOfAliveCharacters()[indexMovingCharacter].CharacterName, 0);
                                        gameManager.itemFoundSound.Play();
                                    }

                                    if (diceToGiveItem == 4)
                                    {
                                        gameManager.SetMessageFoundFirearmnOnCar();
                                        GiveRandomFirearm();
                                        gameManager.SetNotificationFoundNewItem(this.gameObject, indexMovingCharacter, ListOfAliveCharacters()[indexMovingCharacter].CharacterName, 6);
                                        gameManager.itemFoundSound.Play();
                                    }

                                    if (diceToGiveItem == 5 || diceToGiveItem == 6 || diceToGiveItem == 7 || diceToGiveItem == 8)
                                    {
                                        gameManager.SetMessageFoundClothOnCar();
                                        // Range(0,7) equals 1 for one value in seven, so a special
                                        // cloth is given with probability 1/7.
                                        if (UnityEngine.Random.Range(0, 7) == 1)
                                        {
                                            GiveSpecialCloth();
                                        }
                                        else
                                        {
                                            GiveRandomCloth();
                                        }

                                        
                                        gameManager.SetNotificationFoundNewItem(this.gameObject, indexMovingCharacter, ListOfAliveCharacters()[indexMovingCharacter].CharacterName, 1);
                                        gameManager.itemFoundSound.Play();
                                    }

                                    if (diceToGiveItem == 9 || diceToGiveItem == 10 || diceToGiveItem == 11 || diceToGiveItem == 12 || diceToGiveItem == 20)
                                    {
                                        gameManager.SetMessageFoundAcessoryOnCar();
                                        // A special accessory is given with probability 1/3
                                        // (Range(0,3) equals 1).
                                        if (UnityEngine.Random.Range(0, 3) == 1)
                                        {
                                            GiveRandomSpecialAcessories();
                                        }
                                        else
                                        {
                                            GiveRandomAcessory();
                                        }
                                       
                                        gameManager.SetNotificationFoundNewItem(this.gameObject, indexMovingCharacter, ListOfAliveCharacters()[indexMovingCharacter].CharacterName, 2);
                                        gameManager.itemFoundSound.Play();
                                    }

                                    if (diceToGiveItem == 13 || diceToGiveItem == 14)
                                    {
                                        gameManager.SetMessageFoundMedicalOnCar();
                                        GiveRandomMedical();
                                        gameManager.SetNotificationFoundNewItem(this.gameObject, indexMovingCharacter, ListOfAliveCharacters()[indexMovingCharacter].CharacterName, 3);
                                        gameManager.itemFoundSound.Play();
                                    }

                                    if (diceToGiveItem == 15 || diceToGiveItem == 16 || diceToGiveItem == 17 || diceToGiveItem == 18 || diceToGiveItem == 19)
                                    {
                                        gameManager.SetMessageFoundFoodOnCar();
                                        GiveRandomFood();
                                        gameManager.SetNotificationFoundNewItem(this.gameObject, indexMovingCharacter, ListOfAliveCharacters()[indexMovingCharacter].CharacterName, 5);
                                        gameManager.itemFoundSound.Play();
                                    }

                                }

                            }
                            else
                            {
                                // When the regular loot conditions fail, the empty message appears
                                // only if the location reports CanBeLooted and has no quest.
                                if(mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().CanBeLooted() == true && mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().GetQuestNumber() == 0)
                                {
                                    gameManager.SetMessageCarEmpty();
                                }

                            }

                            // Type 5 locations that are not lootable are harvested only when
                            // ReadyToBeHarvested is true. Harvesting resets readiness to 0 and
                            // calls SetFarms, so the next harvest has to wait for the location to
                            // become ready again.
                            if (mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().GetTypeOfTempLocation() == 5 && mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().CanBeLooted() == false)
                            {
                                if(mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().ReadyToBeHarvested() == true)
                                {
                                    if(InventoryIsFull() == false)
                                    {
                                        // The amount returned by GiveRandomFarmedFood is passed to
                                        // the grab animation, so both show the same quantity.
                                        int food_amount = GiveRandomFarmedFood();
                                        mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().SetReadyToBeLooted(0);
                                        mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().SetFarms();
                                        gameManager.SetMessageFarmProducedFood();
                                        GrabFarmedFoodAnimation(food_amount);
                                        gameManager.itemFoundSound.Play();
                                    }
                                    else
                                    {
                                        //message inventory is full
                                        gameManager.SetMessageInventoryIsFullCantHarvest();
                                    }

                                }
                            }

                            if(mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().GetTypeOfTempLocation() == 4)
                            {
                                
                                // A type 4 location fires an event only while it holds a quest.
                                // RemoveQuest right after makes it fire once.
                                if(mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().GetQuestNumber() != 0)
                                {
                                    // The pool of possible radio events is refilled when empty,
                                    // before the quest event is chosen.
                                    if(mapGenerator.GetPossibleRadioShackEvents().Count == 0)
                                    {
                                        mapGenerator.SetPossibleRadioShackEvents();
                                    }

                                    gameManager.SetGameEvent(mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().ReturnEventAccordingToQuest(), gameObject, 0);
                                    mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().RemoveQuest();

                                    // Moves the camera target 60 units above the group so the view
                                    // centres on the event.
                                    Camera.main.GetComponent<CameraRTS>().target.transform.position = transform.position + new Vector3(0, 60, 0);
                                }
                            }

                            if(mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().GetTypeOfTempLocation() == 6)
                            {
                                // For type 6, readiness values 1, 2 and 3 map to events 101, 103
                                // and 104. Any other value raises nothing and leaves the camera
                                // alone.
                                if(mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().GetReadyToBeLootedValue() == 1 || mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().GetReadyToBeLootedValue() == 2 || mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().GetReadyToBeLootedValue() == 3)
                                {
                                    //////////////FOUND TEMP LOCATION LOOT
                                
                                  if(mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().GetReadyToBeLootedValue() == 1)
                                  {
                                   gameManager.SetGameEvent(101, this.gameObject, 0);
                                  }
                                  if(mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().GetReadyToBeLootedValue() == 2)
                                  {
                                    gameManager.SetGameEvent(103, this.gameObject, 0);
                                  }
                                  if(mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().GetReadyToBeLootedValue() == 3)
                                  {
                                    gameManager.SetGameEvent(104, this.gameObject, 0);
                                  }

                                Camera.main.GetComponent<CameraRTS>().target.transform.position = transform.position + new Vector3(0, 60, 0);
                                }
                            }

                            if(mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().GetTypeOfTempLocation() == 7)
                            {
                                // Type 7 raises event 102 only at readiness value 1.
                                if (mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().GetReadyToBeLootedValue() == 1)
                                {
                                    gameManager.SetGameEvent(102, this.gameObject, 0);
                                    Camera.main.GetComponent<CameraRTS>().target.transform.position = transform.position + new Vector3(0, 60, 0);
                                }
                            }

                            if(mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().GetTypeOfTempLocation() == 8)
                            {
                                // Type 8 raises event 30 only at readiness value 1.
                                if (mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().GetReadyToBeLootedValue() == 1)
                                {
                                    //////////////FOUND TEMP LOCATION LOOT
                                
                                    gameManager.SetGameEvent(30, this.gameObject, 0);
                                    Camera.main.GetComponent<CameraRTS>().target.transform.position = transform.position + new Vector3(0, 60, 0);
                                }
                            }
                            // Leaving the loop here ends the walk on the temp location, even if
                            // action points and path remain.
                            break;
                        }

                        // A supply crate also ends the walk on its cell, whether or not the
                        // inventory had room. With a full inventory the crate stays and only the
                        // warning is shown.
                        if (positionInCell.GetComponent<WalkableNodeCell>().hasSupplyCrate == true)
                        {
                            if (InventoryIsFull() == false)
                            {
                                GiveRandomSuppliesFromPlane(9);
                                positionInCell.GetComponent<WalkableNodeCell>().GrabSupplyCrate();
                                gameManager.itemFoundSound.Play();
                                gameManager.SetMessageGrabbedSupplies();
                            }
                            else
                            {
                                gameManager.SetMessageInventoryIsFull();
                            }
                            break;
                        }
           
                    }

                    counter++;

                }

                // One frame passes before the info panel refresh, which runs only while a player
                // group is selected.
                yield return null;

                if (mapGenerator.selectedCharacterGroup != null && mapGenerator.HasSelectedPlayerCharacterGroup == true)
                {
                    gameManager.ShowAndRefreshCharacterGroupInfo(gameObject);
                }
            
            }
        // These two lines sit outside the IsControllable block, so a group that is not
        // controllable also gets canAction restored and the protector disabled.
        canAction = true;
        gameManager.DisableNextTurnProtector();
    }

        public void MoveZombieGroup(PointyHexPoint thisPoint)
        {
            StartCoroutine(SetMoveZombieGroup(thisPoint));
        }

        /// <summary>
        /// Moves a zombie group one cell with no action-point cost. It waits until the move tween
        /// has finished before checking the destination for a proximity mine.
        /// </summary>
        private IEnumerator SetMoveZombieGroup(PointyHexPoint thisPoint)
        {
        if (IsMoveLeftOrRight(currentPositionCell, thisPoint))
        {
            characterSprite.GetComponent<SpriteRenderer>().flipX = true;
        }
        else
        {
            characterSprite.GetComponent<SpriteRenderer>().flipX = false;
        }

        mapGenerator.GetGrid()[currentPositionCell].GetComponent<WalkableNodeCell>().IsOcupied = false;
            PointyHexPoint previousPositionCell = currentPositionCell;
            currentPositionCell = thisPoint;
            SpriteCell positionInCell = mapGenerator.GetGrid()[thisPoint];
            positionInCell.GetComponent<WalkableNodeCell>().IsOcupied = true;

            // Arriving at either the stored destination or the point where a sound was heard
            // clears hasHeardSound.
            if (currentPositionCell == currentPositionToGo)
            {
                hasHeardSound = false;
            }

            if (currentPositionCell == pointWithSound)
            {
                hasHeardSound = false;
            }

            SetSortingLayer(positionInCell.GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder);


            
        Vector3 targetVec = positionInCell.transform.position + mapGenerator.characterVecCompensator;

            int distantToAdd = mapGenerator.RealDistanceFromPoints(previousPositionCell, thisPoint);
            LTBezierPath ltbPath = new LTBezierPath(new Vector3[] { this.transform.position, GetFirstBezierPoint(this.transform.position, targetVec, 6), GetSecondBezierPoint(this.transform.position, targetVec, 6), targetVec });
            LeanTween.move(gameObject, ltbPath.pts, 0.18f * distantToAdd).setOrientToPath2d(false);


            // Waiting for the tween means the mine goes off when the group visibly lands, not
            // while it is still in the air.
            yield return new WaitUntil(() => !LeanTween.isTweening(gameObject));
            if (positionInCell.GetComponent<WalkableNodeCell>().hasProxMine == true)
            {
                //check what type of zombie group is to see the kind of damage to apply
                bool hasBrute = false;
                // Group type value 5 sets hasBrute, which switches the mine result from kills to
                // damage.
                if (typeOfZombieGroupValue == 5)
                {
                    hasBrute = true;
                }
                else
                {
                    hasBrute = false;
                }

                gameManager.grenadeExplosionSound.Play();
                positionInCell.GetComponent<WalkableNodeCell>().GrenadeExplosionEffect.SetActive(true);
                // The mine is consumed: the flag is cleared and its object hidden, so it triggers
                // once.
                positionInCell.GetComponent<WalkableNodeCell>().hasProxMine = false;
                positionInCell.GetComponent<WalkableNodeCell>().proxMine.SetActive(false);

                int damageTaken = 0;
                damageTaken = ZombieTakeDamageFromProxMine();
                UpdateCharacterGroup(2);

                // For a brute group the mine result is reported and applied as damage. Otherwise
                // it counts as kills and adds to the proximity-mine kill total.
                if (hasBrute == true)
                {
                    gameManager.SetDamageDoneToBruteZombie(damageTaken);
                    SetDamageOnThisChar(damageTaken);
                }
                else
                {
                    SetKillOnThisChar(damageTaken);
                    gameManager.AddCountToTotalZombieKilledWithProxMine(damageTaken);
                }
                // The tile's changed object state is saved by its grid number after the mine is
                // removed.
                mapGenerator.SaveTileObject(positionInCell.GetComponent<WalkableNodeCell>().numberInGrid);
            }
        }

        public void MoveNPCGroupTo(PointyHexPoint thisPoint)
        {
            StartCoroutine(SetMoveNPCGroup(thisPoint));
        }

        /// <summary>
        /// Moves an NPC group one cell, spending one action point, then updates its behaviour. It
        /// calls the map generator again while points remain, so a group with 2 points normally
        /// makes two chained steps per turn.
        /// </summary>
        private IEnumerator SetMoveNPCGroup(PointyHexPoint thisPoint)
        {



        // The point is spent before anything else, so the check at the end sees the reduced count.
        actionPoints--;

        if(IsMoveLeftOrRight(currentPositionCell, thisPoint))
        {
            characterSprite.GetComponent<SpriteRenderer>().flipX = true;
        }
        else
        {
            characterSprite.GetComponent<SpriteRenderer>().flipX = false;
        }
        

        mapGenerator.GetGrid()[currentPositionCell].GetComponent<WalkableNodeCell>().IsOcupied = false;

            PointyHexPoint previousPositionCell = currentPositionCell;
            currentPositionCell = thisPoint;
            SpriteCell positionInCell = mapGenerator.GetGrid()[thisPoint];
            positionInCell.GetComponent<WalkableNodeCell>().IsOcupied = true;

            Vector3 targetVec = positionInCell.transform.position + mapGenerator.characterVecCompensator;
        
        SetSortingLayer(positionInCell.GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder);

            int distantToAdd = mapGenerator.RealDistanceFromPoints(previousPositionCell, thisPoint);
            LTBezierPath ltbPath = new LTBezierPath(new Vector3[] { this.transform.position, GetFirstBezierPoint(this.transform.position, targetVec, 6), GetSecondBezierPoint(this.transform.position, targetVec, 6), targetVec });
            // The tween runs on in the background. Unlike the zombie move, this coroutine only
            // yields one frame before checking the cell, so mine effects happen while the group is
            // still moving.
            LeanTween.move(gameObject, ltbPath.pts, 0.18f * distantToAdd).setOrientToPath2d(false);

            if (currentPositionCell == pointWithSound)
            {
                hasHeardSound = false;
            }

        yield return null;

            if (positionInCell.GetComponent<WalkableNodeCell>().hasProxMine == true)
            {
                gameManager.grenadeExplosionSound.Play();
                positionInCell.GetComponent<WalkableNodeCell>().GrenadeExplosionEffect.SetActive(true);
                positionInCell.GetComponent<WalkableNodeCell>().hasProxMine = false;
                positionInCell.GetComponent<WalkableNodeCell>().proxMine.SetActive(false);

                int damageTaken = 0;
                
                // NPC groups always take mine results as damage, never as kills.
                damageTaken = NPCGroupTakeDamageFromProxMine();
                UpdateCharacterGroup(2);

                SetDamageOnThisChar(damageTaken);
                mapGenerator.SaveTileObject(positionInCell.GetComponent<WalkableNodeCell>().numberInGrid);
            }

            // A survivor-faction group with reputation of 80 or less harvests a ready farm only to
            // reset it. It gains nothing, but the player can no longer harvest it.
            if(mapGenerator.HasAnyTempLocation(currentPositionCell) && SupportFaction == Faction.npcSurvivor && currentReputation <= 80)
            {
                if(mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().GetTypeOfTempLocation() == 5 && mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().CanBeLooted() == false)
                {
                    if (mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().ReadyToBeHarvested() == true)
                    {
                        mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().SetReadyToBeLooted(0);
                        mapGenerator.GetTempLocationWithThePoint(currentPositionCell).GetComponent<TempLocation>().SetFarms();
                    }
                }
            }
            

            // Entering a player encampment with reputation of 80 or less raids it, scaled by group
            // size, and ends the turn. Behaviour 2 and state 3 send the group toward home.
            if(mapGenerator.IsInLocationPlayerEncampment(this.gameObject) == true && currentReputation <= 80)
            {
                mapGenerator.GetLocationWithThePoint(currentPositionCell).GetComponent<Location>().GetRaided(listOfCharacters.Count);
                Debug.Log("Raid was sucessful!");
                actionPoints = 0;
                currentBehaviourNPC = 2;

                currentGroupState = 3;
            }

            // A scavenger that reaches its destination restores 2 HP to each member, ends its turn
            // and switches to state 4.
            if(this.currentPositionCell.Equals(currentPositionToGo) && CharacterGroupBehavior == GroupBehavior.scavange)
            {
                for(int i = 0; i < listOfCharacters.Count; i++)
                {
                    RestoreHP(i, 2);
                }
                Debug.Log("Scavanger arrive at the point to go, its coming back home.");
                actionPoints = 0;
                currentBehaviourNPC = 2;

                currentGroupState = 4;

                // There is a 1-in-3 chance (Range(0,3) equals 0) of adding a new member built for
                // the current difficulty.
                if(UnityEngine.Random.Range(0, 3) == 0)
                {
                    var character = new CharacterStats(gameManager.GetGameDifficulty(), true);
                    GetListOfCharacters().Add(character);
                }
                
            }

            // Below reputation 40, a survivor-faction raider in behaviour 0 or a scavenger in
            // behaviour 1 may confront the player.
            if((currentReputation < 40) && SupportFaction == Faction.npcSurvivor)
            {
                if((CharacterGroupBehavior == GroupBehavior.raider && currentBehaviourNPC == 0) || (CharacterGroupBehavior == GroupBehavior.scavange && currentBehaviourNPC == 1))
                {
                    // The out parameter npc receives the player group that was found. The inner
                    // check repeats the adjacency test when line of sight runs only one way.
                    if(mapGenerator.IsPlayerInLineOfSightOfNPCGroup(this.gameObject, out GameObject npc) || mapGenerator.IsSurvivorGroupNextToThisNPCGroup(this.gameObject, out npc))
                    {
                        if(mapGenerator.IsInLineOfSight(npc, this.gameObject) || mapGenerator.IsSurvivorGroupNextToThisNPCGroup(this.gameObject, out npc))
                        {
                            Debug.Log("Show raiding dialog!");

                            // Opens the raid dialogue and ends the turn, then clears other
                            // selections and UI modes before selecting the player's group, so the
                            // dialogue has that group selected.
                            gameManager.SetDiplomaticChat(this.gameObject, npc, 2, false);
                            actionPoints = 0;

                            mapGenerator.DeselectAnyCharacterGroup();
                            gameManager.SetCurrentSelectedCardCharacterIndex(0);
                            gameManager.OnClick_CloseCharacterCard();
                            gameManager.DisableSplitJoinMode();
                            gameManager.DisableThrowItemMode();
                            npc.GetComponent<CharacterGroup>().SetSelectCharacter();
                            mapGenerator.selectedCharacterGroup = npc;
                            mapGenerator.HasSelectedPlayerCharacterGroup = true;
                            gameManager.HideAllCharactersThatCanAttackSignal();
                            gameManager.ShowAndRefreshCharacterGroupInfo(npc);
                        }
                    }
                }
            }

            //Post job
            if (this.currentPositionCell.Equals(this.currentHomePoint))
            {
            

                // Arriving home ends the turn. Raiders and scavengers become defenders. Any group
                // turns hostile (behaviour 0) once counterUntilTurnHostile is 0 or less, and
                // otherwise a returning raider gets behaviour 1.
                Debug.Log("Arrived home and turned defender of home.");
                actionPoints = 0;
                if(this.CharacterGroupBehavior == GroupBehavior.defender && counterUntilTurnHostile <= 0)
                {
                    currentBehaviourNPC = 0;
                }
                if(this.CharacterGroupBehavior == GroupBehavior.raider)
                {
                    currentBehaviourNPC = 1;
                    if(counterUntilTurnHostile <= 0)
                    {
                        currentBehaviourNPC = 0;
                    }
                    this.CharacterGroupBehavior = GroupBehavior.defender;
                }
                if(this.CharacterGroupBehavior == GroupBehavior.scavange)
                {
                    if(counterUntilTurnHostile <= 0)
                    {
                        currentBehaviourNPC = 0;
                    } 
                
                    this.CharacterGroupBehavior = GroupBehavior.defender;
                }

                // A group returning from a raid (state 3) or a scavenge (state 4) raises its home
                // encampment's level, sets its pillage counter to 200 and arms the group to the
                // new level.
                if(currentGroupState == 3 || currentGroupState == 4)
                {
                    mapGenerator.GetLocationWithThePoint(currentHomePoint).GetComponent<Location>().IncreaseEncampmentLevel();
                    mapGenerator.GetLocationWithThePoint(currentHomePoint).GetComponent<Location>().SetEncampmentLevel();
                    mapGenerator.GetLocationWithThePoint(currentHomePoint).GetComponent<Location>().SetPillageCounter(200);
                    mapGenerator.GetLocationWithThePoint(currentHomePoint).GetComponent<Location>().CheckIfItWasRaided();
                    SetNPCGroupWeaponsLevel(mapGenerator.GetLocationWithThePoint(currentHomePoint).GetComponent<Location>().GetEncampmentLevel());
                }


                // State 0 marks the group as back at home, so the upgrade above happens once per
                // trip.
                this.currentGroupState = 0;

            }

            //////THIS CHECKS IF THE NPCSURVIVOR STILL HAS POINTS
            if (actionPoints > 0)
            {
                // With points left, the map generator picks and runs the next step, which usually
                // calls this method again.
                StartCoroutine(mapGenerator.NPCSurvivor_SetBehaviour(this.gameObject));
            }
            else
            {
                // At zero points the budget is reset to 2 for the next turn.
                actionPoints = 2;
            }
            

    }

    /// <summary>
    /// Returns true when the target lies west of the origin. The six hex neighbours are checked
    /// directly. For targets that are not adjacent, the answer falls back to comparing the two
    /// tiles' local x positions.
    /// </summary>
    private bool IsMoveLeftOrRight(PointyHexPoint from, PointyHexPoint to)
    {
        if(to.Equals(from + PointyHexPoint.NorthWest))
        {
            return true;
        }

        if (to.Equals(from + PointyHexPoint.West))
        {
            return true;
        }

        if (to.Equals(from + PointyHexPoint.SouthWest))
        {
            return true;
        }

        if (to.Equals(from + PointyHexPoint.NorthEast))
        {
            return false;
        }

        if (to.Equals(from + PointyHexPoint.East))
        {
            return false;
        }

        if (to.Equals(from + PointyHexPoint.SouthEast))
        {
            return false;
        }

        if (mapGenerator.GetGrid()[from].transform.localPosition.x > mapGenerator.GetGrid()[to].transform.localPosition.x)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Returns the target position raised on y by the start-to-target distance divided by
    /// divisionFactor, keeping the target's x and z. Example: a distance of 12 with a factor of 6
    /// lifts it by 2.
    /// </summary>
    Vector3 GetFirstBezierPoint(Vector3 currentPosition, Vector3 targetPosition, int divisionFactor)
    {

        float midPointDistanceBetweenThem = Vector3.Distance(currentPosition, targetPosition);
        Vector3 yOffsetVector = new Vector3(targetPosition.x, targetPosition.y + (midPointDistanceBetweenThem / divisionFactor), targetPosition.z);

        return yOffsetVector;
    }


}
