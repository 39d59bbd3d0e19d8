/*
 * Runs the encampment build and repair buttons and fills in the cost panels that come before them.
 * Every path reads the same shared state: currentEncampmentBuildingOpen picks the row of
 * buildingsConstructionCost or buildingsRepairCost, auxCurrentLocation holds the stock, and the
 * selected character group decides the architect discount. The discount takes 2 off each nonzero
 * cost and floors it at 1, so 5 becomes 3, 2 and 1 both become 1, and 0 stays 0. The press
 * handlers check the stock at the location, change that building's state there, and then spend
 * through SpendResourcesByCost. The refresh methods redraw icon and amount pairs on a fixed child
 * layout and colour short amounts red.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public partial class GameManager : MonoBehaviour {
	
	/// <summary>
	/// Starts building the open encampment building when the location can pay the discounted cost,
	/// or always in test mode. Building 6 also needs building 5 already present. The panels are
	/// refreshed at the end whether the build started or not.
	/// </summary>
	public void PressBuildOnEncampment(){
		
		soundClickSelect.Play();
		
		// Reads the building index once, so the cost row and the building flagged below come from
		// the same index.
		int buildingNumber = currentEncampmentBuildingOpen;
		
		// Columns 0 to 5 of a cost row line up with the six Location getters checked below and
		// with the six SpendResources arguments, in that order.
		int woodToTake = buildingsConstructionCost[buildingNumber, 0];
		int materialsToTake = buildingsConstructionCost[buildingNumber, 1];
		int toolsToTake = buildingsConstructionCost[buildingNumber, 2];
		int mechanicPiecesToTake = buildingsConstructionCost[buildingNumber, 3];
		int circuitsToTake = buildingsConstructionCost[buildingNumber, 4];
		int advancedToolsToTake = buildingsConstructionCost[buildingNumber, 5];
		
		
		// Architect discount: each nonzero cost drops by 2 and is floored at 1. A cost of 4
		// becomes 2, a cost of 2 becomes 1 rather than free, and a zero cost stays zero so it
		// never turns into a charge of 1.
		if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasArchitect()){
			if(woodToTake != 0){ woodToTake -= 2; if(woodToTake <= 0){ woodToTake = 1; } }
			if(materialsToTake != 0){ materialsToTake -= 2; if(materialsToTake <= 0){ materialsToTake = 1; } }
			if(toolsToTake != 0){ toolsToTake -= 2; if(toolsToTake <= 0){ toolsToTake = 1; } }
			if(mechanicPiecesToTake != 0){ mechanicPiecesToTake -= 2; if(mechanicPiecesToTake <= 0){ mechanicPiecesToTake = 1; } }
			if(circuitsToTake != 0){ circuitsToTake -= 2; if(circuitsToTake <= 0){ circuitsToTake = 1; } }
			if(advancedToolsToTake != 0){ advancedToolsToTake -= 2; if(advancedToolsToTake <= 0){ advancedToolsToTake = 1; } }
		}
		
		// && binds tighter than ||, so the six stock comparisons form one group and isTestMode
		// alone is enough to pass the whole check.
		if(auxCurrentLocation.GetComponent<Location>().GetWoodInNumber() >= woodToTake && auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber() >= materialsToTake && auxCurrentLocation.GetComponent<Location>().GetToolsNumber() >= toolsToTake && auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber() >= mechanicPiecesToTake && auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber() >= circuitsToTake && auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber() >= advancedToolsToTake || isTestMode){
			
			// Building 6 cannot start unless the location already reports building 5. In that case
			// only the message is shown and nothing is flagged or spent.
			if(buildingNumber == 6 && !auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(5)){
				
				SetMessageFenceRequireWire();
				
			}else{
				
				
				// Flags the building as under construction at this location before any resources
				// are spent, using value 1.
				auxCurrentLocation.GetComponent<Location>().SetIsBuildingThisBuilding(currentEncampmentBuildingOpen, 1);
				
				// Opens the information view and the worker assignment view, so workers can be put
				// on the construction that was just flagged.
				EncampmentBuildingsInformation.SetActive(true);
				EncampmentAssignWorkersBuild.SetActive(true);
				
				// Recomputes the discounted cost for the amounts actually spent. For non-negative
				// table entries this gives the same numbers that passed the check above.
				int woodToTake2 = buildingsConstructionCost[buildingNumber, 0];
				int materialsToTake2 = buildingsConstructionCost[buildingNumber, 1];
				int toolsToTake2 = buildingsConstructionCost[buildingNumber, 2];
				int mechanicPiecesToTake2 = buildingsConstructionCost[buildingNumber, 3];
				int circuitsToTake2 = buildingsConstructionCost[buildingNumber, 4];
				int advancedToolsToTake2 = buildingsConstructionCost[buildingNumber, 5];
				
				
				if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasArchitect()){
					if(woodToTake2 > 0){ woodToTake2 -= 2; if(woodToTake2 <= 0){ woodToTake2 = 1; } }
					if(materialsToTake2 > 0){ materialsToTake2 -= 2; if(materialsToTake2 <= 0){ materialsToTake2 = 1; } }
					if(toolsToTake2 > 0){ toolsToTake2 -= 2; if(toolsToTake2 <= 0){ toolsToTake2 = 1; } }
					if(mechanicPiecesToTake2 > 0){ mechanicPiecesToTake2 -= 2; if(mechanicPiecesToTake2 <= 0){ mechanicPiecesToTake2 = 1; } }
					if(circuitsToTake2 > 0){ circuitsToTake2 -= 2; if(circuitsToTake2 <= 0){ circuitsToTake2 = 1; } }
					if(advancedToolsToTake2 > 0){ advancedToolsToTake2 -= 2; if(advancedToolsToTake2 <= 0){ advancedToolsToTake2 = 1; } }
				}
				
				// Spends from auxCurrentLocation through the overload without a location argument.
				// It deducts only after the building has been flagged.
				SpendResourcesByCost(woodToTake2, materialsToTake2, toolsToTake2, mechanicPiecesToTake2, circuitsToTake2, advancedToolsToTake2);
			}
		}
		
		// Runs on every press, including a failed or blocked one, so the panel always reflects the
		// current stock and building state.
		RefreshEncampmentAssignToBuildPanel();
		RefreshEncampmentManager(true);
		
	}
	
	/// <summary>
	/// Overload that spends from a location passed in by the caller rather than the current one. A
	/// null location spends nothing.
	/// </summary>
	private void SpendResourcesByCost(GameObject thisLocation, int woodToTake, int materialsToTake, int toolsToTake, int mechanicPiecesToTake, int circuitsToTake, int advancedToolsToTake){
		
		if(thisLocation != null){
			thisLocation.GetComponent<Location>().SpendResources(woodToTake, materialsToTake, toolsToTake, mechanicPiecesToTake, circuitsToTake, advancedToolsToTake);
		}
		
	}
	
	/// <summary>
	/// Spends from auxCurrentLocation, which is also the object the press handlers check the stock
	/// against. If it is null, nothing is spent and no error is raised.
	/// </summary>
	private void SpendResourcesByCost(int woodToTake, int materialsToTake, int toolsToTake, int mechanicPiecesToTake, int circuitsToTake, int advancedToolsToTake){
		
		if(auxCurrentLocation != null){
			auxCurrentLocation.GetComponent<Location>().SpendResources(woodToTake, materialsToTake, toolsToTake, mechanicPiecesToTake, circuitsToTake, advancedToolsToTake);
		}
		
	}
	
	/// <summary>
	/// Repairs the open building when the location is not under attack and can pay the discounted
	/// repair cost. The panels are refreshed only when the repair went through.
	/// </summary>
	public void PressRepairOnEncampment(){
		// Stays false on the attack path and on the short-of-resources path, which skips the final
		// refresh in both cases.
		bool isBuildTrue = false;
		
		int buildingNumber = currentEncampmentBuildingOpen;
		
		int woodToTake = buildingsRepairCost[buildingNumber, 0];
		int materialsToTake = buildingsRepairCost[buildingNumber, 1];
		int toolsToTake = buildingsRepairCost[buildingNumber, 2];
		int mechanicPiecesToTake = buildingsRepairCost[buildingNumber, 3];
		int circuitsToTake = buildingsRepairCost[buildingNumber, 4];
		int advancedToolsToTake = buildingsRepairCost[buildingNumber, 5];
		
		// Applies the same architect discount as building, here to the repair row. For example, a
		// repair cost of 3 becomes 1 and a cost of 0 stays 0.
		if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasArchitect()){
			if(woodToTake != 0){ woodToTake -= 2; if(woodToTake <= 0){ woodToTake = 1; } }
			if(materialsToTake != 0){ materialsToTake -= 2; if(materialsToTake <= 0){ materialsToTake = 1; } }
			if(toolsToTake != 0){ toolsToTake -= 2; if(toolsToTake <= 0){ toolsToTake = 1; } }
			if(mechanicPiecesToTake != 0){ mechanicPiecesToTake -= 2; if(mechanicPiecesToTake <= 0){ mechanicPiecesToTake = 1; } }
			if(circuitsToTake != 0){ circuitsToTake -= 2; if(circuitsToTake <= 0){ circuitsToTake = 1; } }
			if(advancedToolsToTake != 0){ advancedToolsToTake -= 2; if(advancedToolsToTake <= 0){ advancedToolsToTake = 1; } }
		}
		
		soundClickSelect.Play();
		
		// The attack check comes first, so a building under attack cannot be repaired even with
		// enough stock or in test mode.
		if(auxCurrentLocation.GetComponent<Location>().isUnderAttack()){
			SetMessageCantRepairBuildingUnderAttack();
		}else if(auxCurrentLocation.GetComponent<Location>().GetWoodInNumber() >= woodToTake && auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber() >= materialsToTake && auxCurrentLocation.GetComponent<Location>().GetToolsNumber() >= toolsToTake && auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber() >= mechanicPiecesToTake && auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber() >= circuitsToTake && auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber() >= advancedToolsToTake || isTestMode){
			
			// Passes -1000 as the condition for the open building at this location.
			auxCurrentLocation.GetComponent<Location>().SetCurrentBuildingCondition(currentEncampmentBuildingOpen, -1000);
			
			// Closes the repair panel once the repair is accepted.
			EncampmentRepairPanel.SetActive(false);
			
			// This refresh runs before the resources are deducted below. The refresh at the end of
			// the method is the one that shows the reduced stock.
			RefreshEncampmentManager(true);
			
			int woodToTake2 = buildingsRepairCost[buildingNumber, 0];
			int materialsToTake2 = buildingsRepairCost[buildingNumber, 1];
			int toolsToTake2 = buildingsRepairCost[buildingNumber, 2];
			int mechanicPiecesToTake2 = buildingsRepairCost[buildingNumber, 3];
			int circuitsToTake2 = buildingsRepairCost[buildingNumber, 4];
			int advancedToolsToTake2 = buildingsRepairCost[buildingNumber, 5];
			
			// The guards test the already discounted first-pass values. Because the discount never
			// turns a nonzero cost into zero, these guards are nonzero exactly when the table
			// entry is.
			if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasArchitect()){
				if(woodToTake != 0){ woodToTake2 -= 2; if(woodToTake2 <= 0){ woodToTake2 = 1; } }
				if(materialsToTake != 0){ materialsToTake2 -= 2; if(materialsToTake2 <= 0){ materialsToTake2 = 1; } }
				if(toolsToTake != 0){ toolsToTake2 -= 2; if(toolsToTake2 <= 0){ toolsToTake2 = 1; } }
				if(mechanicPiecesToTake != 0){ mechanicPiecesToTake2 -= 2; if(mechanicPiecesToTake2 <= 0){ mechanicPiecesToTake2 = 1; } }
				if(circuitsToTake != 0){ circuitsToTake2 -= 2; if(circuitsToTake2 <= 0){ circuitsToTake2 = 1; } }
				if(advancedToolsToTake != 0){ advancedToolsToTake2 -= 2; if(advancedToolsToTake2 <= 0){ advancedToolsToTake2 = 1; } }
			}
			
			SpendResourcesByCost(woodToTake2, materialsToTake2, toolsToTake2, mechanicPiecesToTake2, circuitsToTake2, advancedToolsToTake2);
			
			isBuildTrue = true;
		}
	
		// Refreshes the build panel and the manager a second time, now after the spending, but
		// only for an accepted repair.
		if(isBuildTrue){
			RefreshEncampmentAssignToBuildPanel();
			RefreshEncampmentManager(true);
		}
	}
	
	/// <summary>
	/// Redraws the cost panel for constructing a building. It first hides all six icon and amount
	/// pairs and resets their colour, then shows only the resources with a positive table cost.
	/// Each shown amount includes the architect discount and turns red when the current location
	/// holds less.
	/// </summary>
	private void RefreshBuildCosts(int buildingNumber){
		
		// Child 2 holds the pairs: the even children 0 to 10 are the resource icons, and the odd
		// children 1 to 11 are the matching amount texts.
		EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(0).gameObject.SetActive(false);
		EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(2).gameObject.SetActive(false);
		EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(4).gameObject.SetActive(false);
		EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(6).gameObject.SetActive(false);
		EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(8).gameObject.SetActive(false);
		EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(10).gameObject.SetActive(false);
		
		EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(1).gameObject.SetActive(false);
		EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(3).gameObject.SetActive(false);
		EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(5).gameObject.SetActive(false);
		EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(7).gameObject.SetActive(false);
		EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(9).gameObject.SetActive(false);
		EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(11).gameObject.SetActive(false);
		
		// The same Text objects are reused for every building. Without this reset to white, a red
		// mark from an earlier building would stay on an affordable amount.
		EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().color = new Color(1f,1f,1f); 
		EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(3).GetComponent<Text>().color = new Color(1f,1f,1f);
		EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(5).GetComponent<Text>().color = new Color(1f,1f,1f);
		EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(7).GetComponent<Text>().color = new Color(1f,1f,1f);
		EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(9).GetComponent<Text>().color = new Color(1f,1f,1f);
		EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(11).GetComponent<Text>().color = new Color(1f,1f,1f);
		
		// Hides child 3 of the panel and shows child 5 each time the costs are redrawn.
		EncampmentBuildingsBuildPanel.transform.GetChild(3).gameObject.SetActive(false);
		EncampmentBuildingsBuildPanel.transform.GetChild(3).gameObject.SetActive(false);
		EncampmentBuildingsBuildPanel.transform.GetChild(5).gameObject.SetActive(true);
		
		// Header labels for languages 0, 1 and 2. Any other language value keeps the English
		// defaults set here.
		string textCost = "Cost";
		string textArchitectCost = "Cost (with architect)";
		
		if(language == 0){
			textCost = "Cost";
			textArchitectCost = "Cost (with architect)";
		}
		if(language == 1){
			textCost = "Costo";
			textArchitectCost = "Costo (con Arquitecto)";
		}
		if(language == 2){
			textCost = "Custo";
			textArchitectCost = "Custo (com Arquitecto)";
		}
		
		// The header switches to the architect label when the selected group has one. The same
		// flag then drives the discount for every resource below.
		bool hasArchitect = false;
		if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasArchitect()){
			hasArchitect = true;
			EncampmentBuildingsBuildPanel.transform.GetChild(0).GetComponent<Text>().text = textArchitectCost;
		}else{
			EncampmentBuildingsBuildPanel.transform.GetChild(0).GetComponent<Text>().text = textCost;
		}
		
		
		// Only positive costs get a slot, so a resource with cost 0 keeps the hidden state set
		// above. With an architect, a wood cost of 6 shows 4 and a cost of 1 shows 1.
		if(buildingsConstructionCost[buildingNumber, 0] > 0){
			
			int woodCost = buildingsConstructionCost[buildingNumber, 0];
			
			if(hasArchitect){
				woodCost -= 2;
			}
			if(woodCost <= 0){
				woodCost = 1;
			}
			
			// Sprite index 0 matches cost column 0. Each later block pairs column n with
			// resourceIconSprites[n] and child 2n.
			EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(0).GetComponent<Image>().sprite = resourceIconSprites[0];
			
			EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(0).gameObject.SetActive(true);
			EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = ""+woodCost;
			EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(1).gameObject.SetActive(true);
			
			// The comparison uses the discounted cost, the same value the build press checks, so a
			// red amount means the build press will refuse unless test mode is on.
			if(auxCurrentLocation.GetComponent<Location>().GetWoodInNumber() < woodCost){
				EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().color = new Color(1f,0f,0f);
			}
			
		}
		
		// Same steps for column 1, compared against GetConstructionMaterialsNumber and shown in
		// children 2 and 3.
		if(buildingsConstructionCost[buildingNumber, 1] > 0){
			
			int stoneCost = buildingsConstructionCost[buildingNumber, 1];
			
			if(hasArchitect){
				stoneCost -= 2;
			}
			if(stoneCost <= 0){
				stoneCost = 1;
			}
			
			EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(2).GetComponent<Image>().sprite = resourceIconSprites[1];
			
			EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(2).gameObject.SetActive(true);
			EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(3).GetComponent<Text>().text = ""+stoneCost;
			EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(3).gameObject.SetActive(true);
			
			if(auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber() < stoneCost){
				EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(3).GetComponent<Text>().color = new Color(1f,0f,0f);
			}
			
		}
		
		// Same steps for column 2, compared against GetToolsNumber and shown in children 4 and 5.
		if(buildingsConstructionCost[buildingNumber, 2] > 0){
			
			int toolsCost = buildingsConstructionCost[buildingNumber, 2];
			
			if(hasArchitect){
				toolsCost -= 2;
			}
			if(toolsCost <= 0){
				toolsCost = 1;
			}
			
			EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(4).GetComponent<Image>().sprite = resourceIconSprites[2];
			
			EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(4).gameObject.SetActive(true);
			EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(5).GetComponent<Text>().text = ""+toolsCost;
			EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(5).gameObject.SetActive(true);
			
			if(auxCurrentLocation.GetComponent<Location>().GetToolsNumber() < toolsCost){
				EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(5).GetComponent<Text>().color = new Color(1f,0f,0f);
			}
			
		}
		
		// Same steps for column 3, compared against GetMechanicPiecesNumber and shown in children
		// 6 and 7.
		if(buildingsConstructionCost[buildingNumber, 3] > 0){
			
			int mechanicPieceCost = buildingsConstructionCost[buildingNumber, 3];
			
			if(hasArchitect){
				mechanicPieceCost -= 2;
			}
			if(mechanicPieceCost <= 0){
				mechanicPieceCost = 1;
			}
			
			EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(6).GetComponent<Image>().sprite = resourceIconSprites[3];
			
			EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(6).gameObject.SetActive(true);
			EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(7).GetComponent<Text>().text = ""+mechanicPieceCost;
			EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(7).gameObject.SetActive(true);
			
			if(auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber() < mechanicPieceCost){
				EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(7).GetComponent<Text>().color = new Color(1f,0f,0f);
			}
			
		}
		// Same steps for column 4, compared against GetCircuitsNumber and shown in children 8 and
		// 9.
		if(buildingsConstructionCost[buildingNumber, 4] > 0){
			
			int circuitCost = buildingsConstructionCost[buildingNumber, 4];
			
			if(hasArchitect){
				circuitCost -= 2;
			}
			if(circuitCost <= 0){
				circuitCost = 1;
			}
			
			EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(8).GetComponent<Image>().sprite = resourceIconSprites[4];
			
			EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(8).gameObject.SetActive(true);
			EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(9).GetComponent<Text>().text = ""+circuitCost;
			EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(9).gameObject.SetActive(true);
			
			if(auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber() < circuitCost){
				EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(9).GetComponent<Text>().color = new Color(1f,0f,0f);
			}
			
		}
		// Same steps for column 5, compared against GetAdvancedToolsNumber and shown in children
		// 10 and 11.
		if(buildingsConstructionCost[buildingNumber, 5] > 0){
			
			int advancedToolsCost = buildingsConstructionCost[buildingNumber, 5];
			
			if(hasArchitect){
				advancedToolsCost -= 2;
			}
			if(advancedToolsCost <= 0){
				advancedToolsCost = 1;
			}
			
			EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(10).GetComponent<Image>().sprite = resourceIconSprites[5];
			
			EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(10).gameObject.SetActive(true);
			EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(11).GetComponent<Text>().text = ""+advancedToolsCost;
			EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(11).gameObject.SetActive(true);
			
			if(auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber() < advancedToolsCost){
				EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(11).GetComponent<Text>().color = new Color(1f,0f,0f);
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Redraws the repair cost panel the same way as the build panel, but from buildingsRepairCost.
	/// It does not change children 3 or 5 and does not show the attack state.
	/// </summary>
	private void RefreshRepairCosts(int buildingNumber){
		
		// Hides every icon (even children) and amount (odd children) under child 2, so only the
		// positive repair costs set below stay visible.
		EncampmentRepairPanel.transform.GetChild(2).GetChild(0).gameObject.SetActive(false);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(2).gameObject.SetActive(false);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(4).gameObject.SetActive(false);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(6).gameObject.SetActive(false);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(8).gameObject.SetActive(false);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(10).gameObject.SetActive(false);
		
		EncampmentRepairPanel.transform.GetChild(2).GetChild(1).gameObject.SetActive(false);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(3).gameObject.SetActive(false);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(5).gameObject.SetActive(false);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(7).gameObject.SetActive(false);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(9).gameObject.SetActive(false);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(11).gameObject.SetActive(false);
		
		// Resets every amount to white so that only a shortfall for this building shows red.
		EncampmentRepairPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().color = new Color(1f,1f,1f);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(3).GetComponent<Text>().color = new Color(1f,1f,1f);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(5).GetComponent<Text>().color = new Color(1f,1f,1f);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(7).GetComponent<Text>().color = new Color(1f,1f,1f);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(9).GetComponent<Text>().color = new Color(1f,1f,1f);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(11).GetComponent<Text>().color = new Color(1f,1f,1f);
		
		
		// Language 0, 1 or 2 picks the header text. Unknown values fall back to English.
		string textCost = "Cost";
		string textArchitectCost = "Cost (with architect)";
		
		if(language == 0){
			textCost = "Cost";
			textArchitectCost = "Cost (with architect)";
		}
		if(language == 1){
			textCost = "Costo";
			textArchitectCost = "Costo (con Arquitecto)";
		}
		if(language == 2){
			textCost = "Custo";
			textArchitectCost = "Custo (com Arquitecto)";
		}
		
		// Uses the same architect check as PressRepairOnEncampment, so the displayed amounts match
		// what a repair press would check and spend.
		bool hasArchitect = false;
		if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasArchitect()){
			hasArchitect = true;
			EncampmentRepairPanel.transform.GetChild(0).GetComponent<Text>().text = textArchitectCost;
		}else{
			EncampmentRepairPanel.transform.GetChild(0).GetComponent<Text>().text = textCost;
		}
		
		// Example: a repair wood cost of 2 with an architect shows 1, and without one shows 2. A
		// cost of 0 keeps its slot hidden.
		if(buildingsRepairCost[buildingNumber, 0] > 0){
			
			int woodCost = buildingsRepairCost[buildingNumber, 0];
			
			if(hasArchitect){
				woodCost -= 2;
			}
			if(woodCost <= 0){
				woodCost = 1;
			}
			
			EncampmentRepairPanel.transform.GetChild(2).GetChild(0).GetComponent<Image>().sprite = resourceIconSprites[0];
			
			EncampmentRepairPanel.transform.GetChild(2).GetChild(0).gameObject.SetActive(true);
			EncampmentRepairPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = ""+woodCost;
			EncampmentRepairPanel.transform.GetChild(2).GetChild(1).gameObject.SetActive(true);
			
			// Red here means the repair press would fail its stock check, unless test mode is on
			// or the location is under attack, which blocks the repair anyway.
			if(auxCurrentLocation.GetComponent<Location>().GetWoodInNumber() < woodCost){
				EncampmentRepairPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().color = new Color(1f,0f,0f);
			}
			
		}
		
		// Column 1 repair cost, shown in children 2 and 3, checked against
		// GetConstructionMaterialsNumber.
		if(buildingsRepairCost[buildingNumber, 1] > 0){
			
			int stoneCost = buildingsRepairCost[buildingNumber, 1];
			
			if(hasArchitect){
				stoneCost -= 2;
			}
			if(stoneCost <= 0){
				stoneCost = 1;
			}
			
			EncampmentRepairPanel.transform.GetChild(2).GetChild(2).GetComponent<Image>().sprite = resourceIconSprites[1];
			
			EncampmentRepairPanel.transform.GetChild(2).GetChild(2).gameObject.SetActive(true);
			EncampmentRepairPanel.transform.GetChild(2).GetChild(3).GetComponent<Text>().text = ""+stoneCost;
			EncampmentRepairPanel.transform.GetChild(2).GetChild(3).gameObject.SetActive(true);
			
			if(auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber() < stoneCost){
				EncampmentRepairPanel.transform.GetChild(2).GetChild(3).GetComponent<Text>().color = new Color(1f,0f,0f);
			}
			
		}
		
		// Column 2 repair cost, shown in children 4 and 5, checked against GetToolsNumber.
		if(buildingsRepairCost[buildingNumber, 2] > 0){
			
			int toolsCost = buildingsRepairCost[buildingNumber, 2];
			
			if(hasArchitect){
				toolsCost -= 2;
			}
			if(toolsCost <= 0){
				toolsCost = 1;
			}
			
			EncampmentRepairPanel.transform.GetChild(2).GetChild(4).GetComponent<Image>().sprite = resourceIconSprites[2];
			
			EncampmentRepairPanel.transform.GetChild(2).GetChild(4).gameObject.SetActive(true);
			EncampmentRepairPanel.transform.GetChild(2).GetChild(5).GetComponent<Text>().text = ""+toolsCost;
			EncampmentRepairPanel.transform.GetChild(2).GetChild(5).gameObject.SetActive(true);
			
			if(auxCurrentLocation.GetComponent<Location>().GetToolsNumber() < toolsCost){
				EncampmentRepairPanel.transform.GetChild(2).GetChild(5).GetComponent<Text>().color = new Color(1f,0f,0f);
			}
			
		}
		
		// Column 3 repair cost, shown in children 6 and 7, checked against
		// GetMechanicPiecesNumber.
		if(buildingsRepairCost[buildingNumber, 3] > 0){
			
			int mechanicPieceCost = buildingsRepairCost[buildingNumber, 3];
			
			if(hasArchitect){
				mechanicPieceCost -= 2;
			}
			if(mechanicPieceCost <= 0){
				mechanicPieceCost = 1;
			}
			
			EncampmentRepairPanel.transform.GetChild(2).GetChild(6).GetComponent<Image>().sprite = resourceIconSprites[3];
			
			EncampmentRepairPanel.transform.GetChild(2).GetChild(6).gameObject.SetActive(true);
			EncampmentRepairPanel.transform.GetChild(2).GetChild(7).GetComponent<Text>().text = ""+mechanicPieceCost;
			EncampmentRepairPanel.transform.GetChild(2).GetChild(7).gameObject.SetActive(true);
			
			if(auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber() < mechanicPieceCost){
				EncampmentRepairPanel.transform.GetChild(2).GetChild(7).GetComponent<Text>().color = new Color(1f,0f,0f);
			}
			
		}
		// Column 4 repair cost, shown in children 8 and 9, checked against GetCircuitsNumber.
		if(buildingsRepairCost[buildingNumber, 4] > 0){
			
			int circuitCost = buildingsRepairCost[buildingNumber, 4];
			
			if(hasArchitect){
				circuitCost -= 2;
			}
			if(circuitCost <= 0){
				circuitCost = 1;
			}
			
			EncampmentRepairPanel.transform.GetChild(2).GetChild(8).GetComponent<Image>().sprite = resourceIconSprites[4];
			
			EncampmentRepairPanel.transform.GetChild(2).GetChild(8).gameObject.SetActive(true);
			EncampmentRepairPanel.transform.GetChild(2).GetChild(9).GetComponent<Text>().text = ""+circuitCost;
			EncampmentRepairPanel.transform.GetChild(2).GetChild(9).gameObject.SetActive(true);
			
			if(auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber() < circuitCost){
				EncampmentRepairPanel.transform.GetChild(2).GetChild(9).GetComponent<Text>().color = new Color(1f,0f,0f);
			}
			
		}
		// Column 5 repair cost, shown in children 10 and 11, checked against
		// GetAdvancedToolsNumber.
		if(buildingsRepairCost[buildingNumber, 5] > 0){
			
			int advancedToolsCost = buildingsRepairCost[buildingNumber, 5];
			
			if(hasArchitect){
				advancedToolsCost -= 2;
			}
			if(advancedToolsCost <= 0){
				advancedToolsCost = 1;
			}
			
			EncampmentRepairPanel.transform.GetChild(2).GetChild(10).GetComponent<Image>().sprite = resourceIconSprites[5];
			
			EncampmentRepairPanel.transform.GetChild(2).GetChild(10).gameObject.SetActive(true);
			EncampmentRepairPanel.transform.GetChild(2).GetChild(11).GetComponent<Text>().text = ""+advancedToolsCost;
			EncampmentRepairPanel.transform.GetChild(2).GetChild(11).gameObject.SetActive(true);
			
			if(auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber() < advancedToolsCost){
				EncampmentRepairPanel.transform.GetChild(2).GetChild(11).GetComponent<Text>().color = new Color(1f,0f,0f);
			}
			
		}
		
	}
	
}
