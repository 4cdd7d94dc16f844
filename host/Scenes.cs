// Each scene's own setup, as its Unity scene holds it: the array lengths, tags, names and extra
// objects that the scripts reach, which button and which listener event calls which view method,
// and what starts hidden, disabled or scaled to 0 (see shared/levels/).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public partial class Game
{
    /// <summary>
    /// Array lengths per scene, keyed by the field's name. Scenes with no entry here (MAIN,
    /// SELECTION, KITCHEN) list no arrays. The counts agree with the loops below: tankBubble is 4,
    /// as is the Prefab loop over tankBubble[0..3], and LIVINGROOM's nails is 4, as is the Hide
    /// loop over nails[0..3].
    /// </summary>
    static readonly Dictionary<string, Dictionary<string, int>> arrays = new Dictionary<string, Dictionary<string, int>>
    {
        { "TVLOUNGE", new Dictionary<string, int> { { "tankBubble", 4 }, { "Wires", 3 }, { "tvWiresSprite", 3 }, { "guitarWires", 3 } } },
        { "WASHROOM", new Dictionary<string, int> { { "insectPositions", 9 }, { "openerSprite", 2 } } },
        { "POOLVIEW", new Dictionary<string, int> { { "dirtHangers", 2 }, { "dustbinSprites", 2 } } },
        { "LIVINGROOM", new Dictionary<string, int> { { "nails", 4 }, { "nailArrows", 4 }, { "hammerEndPositions", 4 }, { "rawImages", 3 }, { "springWireSprite", 3 } } },
    };

    /// <summary>
    /// Maps each scene name to the static method that builds it. The keys are the seven names
    /// Program prints when a scene is unknown. Each setup works only through the Game helpers at
    /// the end of this class.
    /// </summary>
    static readonly Dictionary<string, Action<Game>> setups = new Dictionary<string, Action<Game>>
    {
        { "MAIN", MainMenu },
        { "SELECTION", Selection },
        { "KITCHEN", Kitchen },
        { "TVLOUNGE", TvLounge },
        { "WASHROOM", WashRoom },
        { "LIVINGROOM", LivingRoom },
        { "POOLVIEW", Pool },
    };

    static void MainMenu(Game game)
    {
        // Scaling to zero leaves the popup active but invisible, unlike Hide, which deactivates.
        // Children added under it below share the zero scale.
        game.Named("quitPopup").transform.localScale = Vector3.zero;
        // The play button's component starts disabled, so the listener added below cannot fire
        // until the component is enabled again.
        game.Find<Button>("playButton").enabled = false;
        // The popup's two answer buttons are created here as extra objects under quitPopup, before
        // OnClick wires them.
        game.Extra("quitNoButton", "quitPopup");
        game.Extra("quitYesButton", "quitPopup");
        game.OnClick("playButton", "OnPlayButtonClicked");
        game.OnClick("rateUsButton", "OnRateUsButtonClicked");
        game.OnClick("moreInfoButton", "OnMoreFunButtonClicked");
        game.OnClick("privacyPolicyButton", "OnPrivacyPolicyButtonClicked");
        game.OnClick("quitNoButton", "OnQuitNoButtonClicked");
        game.OnClick("quitYesButton", "OnQuitYesButtonClicked");
    }

    static void Selection(Game game)
    {
        string[] plays = { "playKitchenScene", "playTvLoungeScene", "playWashRoomScene", "playLivingRoomScene", "playPoolScene" };
        // Five buttons, each calling its own scene method. Only buttons[0] is enabled, and only
        // elements 1 to 4 show a lock. For i = 0, buttons[0] is enabled and buttonlock[0] is
        // inactive; for i = 3, buttons[3] is disabled and buttonlock[3] is active.
        for (int i = 0; i < plays.Length; i++)
        {
            game.OnClick("buttons[" + i + "]", plays[i]);
            game.Find<Button>("buttons[" + i + "]").enabled = i == 0;
            game.Named("buttonlock[" + i + "]").SetActive(i > 0);
        }
    }

    static void Kitchen(Game game)
    {
        // Deactivates each listed object at load. Anything Into later moves under rackScene,
        // freezerScene or chairScene is hidden along with its deactivated container.
        game.Hide("freezerButton", "rackButton", "chairButton", "welldoneScreen", "highFive", "congratulatinScreen",
            "rackScene", "freezerScene", "chairScene", "iceParent", "chairPopUp", "bottleParent", "window1", "window2",
            "shower", "duster", "woodCutter", "legPlaced", "nail", "hammer", "woodParticles", "cupHand", "bottleHand",
            "window1Hand", "window2Hand", "freezerItemHand", "doorCloseHand", "chairHand", "woodCutterHand",
            "brokenChairHand", "legJoiningHand", "hammerhand");
        game.Prefab("loadingScreen");
        // The bubble prefab is tagged bubble, while loadingScreen keeps the default Untagged.
        game.Prefab("bubble", "bubble");
        game.OnClick("bulbLight", "onPointerDownLight");
        game.OnClick("rackButton", "onClickDamagedRack");
        game.OnClick("freezerButton", "onClickDamagedFreezer");
        game.OnClick("chairButton", "onClickDamagedChair");
        // Kitchen's OK method is onClickOkButton, and its screen name keeps the scene's own
        // spelling, congratulatinScreen.
        game.Ending("onClickOkButton", "onClickHighFive", "congratulatinScreen");

        for (int i = 1; i <= 4; i++)
        {
            // For i = 1 this creates cup1 and bottle1 under rackScene, tagged cup1 and bottle1.
            // Their Images are disabled, so they exist and carry tags but draw nothing.
            game.Extra("cup" + i, "rackScene", "cup" + i).GetComponent<Image>().enabled = false;
            game.Extra("bottle" + i, "rackScene", "bottle" + i).GetComponent<Image>().enabled = false;
        }
        // Every child of cupParent gets a BoxCollider2D, the tag cup and an enabled listener whose
        // enter event calls onCollisionWithShelf.
        game.Pieces("cupParent", "cup", "onCollisionWithShelf");
        game.Pieces("bottleParent", "bottle", "onCollisionBottleWithShelf");
        for (int i = 1; i <= 2; i++)
        {
            game.Extra("windowSlot" + i, "rackScene", "window" + i).GetComponent<Image>().enabled = false;
            // A null tag keeps window1's existing tag. The object is renamed Window1 only after
            // its listener is attached, and that listener starts disabled.
            game.Tool("window" + i, null, false, "onCollisionWindow" + i + "WithShelf").name = "Window" + i;
        }
        // The shower's enter event calls onCollisionShowerWithDrops, and its stay event calls
        // beginDragShower.
        game.Tool("shower", "shower", false, "onCollisionShowerWithDrops", "beginDragShower");
        for (int i = 1; i <= 5; i++)
        {
            game.Named("drop" + i).tag = "drop" + i;
        }
        game.Tool("duster", "duster", false, "onCollisionDusterWithWindow", "dusterBeginDrag");
        game.Tool("towel", "towel", false, "onCollisionTowelWithBubbles", "towelBeginDrag");

        // Two listeners sit on the same button, so each click on freezerDoor calls both
        // onClickFreezerDoor and freezerClosedPointerDown.
        game.OnClick("freezerDoor", "onClickFreezerDoor");
        game.OnClick("freezerDoor", "freezerClosedPointerDown");
        game.Tool("Streamer", "streamer", false, "onCollisionStreamerwithIce");
        // With a null enter method, Event returns an event with no listener. The ice pieces get
        // colliders, the tag ice and enabled listeners that call nothing.
        game.Pieces("iceParent", "ice", null);
        game.Pieces("freezerItems", "freezeritem", "onCollisionItemsWithFreezer");
        // Four invisible targets under freezerScene, each tagged with its own name.
        foreach (string place in new[] { "bowl1", "bowl2", "bowl3", "melon" })
        {
            game.Extra(place, "freezerScene", place).GetComponent<Image>().enabled = false;
        }

        game.OnClick("originalChair", "onClickBrokenChair");
        game.Pieces("chairPopUp", "chairpart", "onCollisionpartsWithChair");
        for (int i = 1; i <= 4; i++)
        {
            // Renames the popup's children only after Pieces has attached their listeners, and the
            // components stay on the same objects. For i = 1, chairPopUp.child0 becomes Part1.
            game.Named("chairPopUp.child" + (i - 1)).name = "Part" + i;
            game.Extra("chairpart" + i, "chairPopUp", "chairpart" + i).GetComponent<Image>().enabled = false;
        }
        game.Tool("woodCutter", "axe", false, "onCollisionAxeWithChair");
        game.Named("brokenLeg").tag = "brokenleg";
        // axeButton starts disabled, so onClickAxe, added next, does not fire until the button is
        // enabled again.
        game.Find<Button>("axeButton").enabled = false;
        game.OnClick("axeButton", "onClickAxe");
        game.Tool("legPlaced", "legplace", false, "onCollisionChairLegWithChair");
        game.Extra("joiningpoint", "chairScene", "joiningpoint").GetComponent<Image>().enabled = false;
        game.Tool("nail", "nail", false, "onCollisionNailWithChair");
        game.Named("nailPlaced").tag = "nailplaced";
        game.Tool("hammer", "hammer", false, "onCollisionHammerWithNail");
        // hammer is both a drag tool with a disabled listener and a button whose component is off.
        game.Find<Button>("hammer").enabled = false;
        game.OnClick("hammer", "onClickHammer");

        // Into runs after every Extra and Tool because it moves only objects still parented
        // directly to the canvas. Targets that Extra already placed under rackScene are left as
        // they are.
        game.Into("rackScene", "rackBg", "cupParent", "cupHandEndPoint", "bottleHandEndPoint", "windowEndPoint", "window1HandEndPoint",
            "window2HandEndPoint", "showerStartPoint", "showerEndPoint", "progressBar", "powerBar", "progressBarStartPoint",
            "progressBarEndPoint", "drop1", "drop2", "drop3", "drop4", "drop5", "dustLayer1", "dustLayer2", "towel");
        game.Into("freezerScene", "freezerDoorHand", "freezerDoor", "Streamer", "streamerStartPoint", "streamerEndPoint", "freezerItems",
            "freezerItemHandEndPoint");
        game.Into("chairScene", "woodCutterStartPoint", "woodCutterEndPoint", "woodCutterCuttingPoint", "woodCutPoint",
            "woodCutterHandEndPoint", "hammerEndPoint", "axeButton", "brokenLeg", "brokenLegOutsidePoint", "legJoiningHandEndPoint",
            "nailPlaced", "originalChair", "chairleg");
        // chairUpperlayer moves into chairPopUp, which is itself deactivated above.
        game.Into("chairPopUp", "chairUpperlayer");
    }

    static void TvLounge(Game game)
    {
        game.Hide("aquariumButton", "fanButton", "tvButton", "guitarButton", "welldoneScreen", "highFive", "congratulationScreen",
            "aquariumScene", "fanScene", "tvScene", "guitarScene", "shower", "duster", "waterBottle", "tap", "dustRemover",
            "whiteSwitch", "tvWires", "tvRemote", "waterBottleHand", "tapHand", "aquariumHand", "switchHand", "tvWireHand",
            "guitarWireHand", "waterDrops", "tankWaterLayer", "bigFish", "itemImage", "oKButton", "aquariumRepaired",
            "repairedFan", "wireJoiningPopup", "tvwiresJoiningPopup", "firework", "mainWoofieText", "finalGuitar",
            "dust1arrow", "dust2arrow", "woodArrow", "plantArrow");
        game.Prefab("loadingScreen");
        game.Prefab("bubble", "bubble");
        // Each of tankBubble[0] to tankBubble[3] becomes a prefab, matching the four-element
        // tankBubble entry in arrays.
        for (int i = 0; i < 4; i++)
        {
            game.Prefab("tankBubble[" + i + "]");
        }
        game.Extra("picture");
        // picture is created by Extra and then looked up by Tool. Its listener starts enabled,
        // unlike most tools here.
        game.Tool("picture", "picture", true, "onCollisionPictureWithWall");
        // An invisible target tagged pictureplace. It is created under no named parent.
        game.Extra("pictureplace", tag: "pictureplace").GetComponent<Image>().enabled = false;
        game.OnClick("aquariumButton", "onClickDamagedAquarium");
        game.OnClick("fanButton", "onClickDamgedFan");
        game.OnClick("tvButton", "onClickDamagedTv");
        game.OnClick("guitarButton", "onClickBrokenGuitar");
        // TV lounge wires its OK button to onclickWeldoneOkButton and its screen is
        // congratulationScreen.
        game.Ending("onclickWeldoneOkButton", "onClickHighFive", "congratulationScreen");

        game.Tool("shower", "shower", false, "onCollisionShowerWithDrops", "beginDragShower");
        game.Tool("duster", "duster", false, "onCollisionDusterWithWindow", "dusterBeginDrag");
        game.Tool("towel", "towel", false, "onCollisionTowelWithBubbles", "towelBeginDrag");
        // All sub-scenes share the drop tags, so drop2, fanDrop2 and tvDrop2 all carry drop2.
        for (int i = 1; i <= 5; i++)
        {
            game.Named("drop" + i).tag = "drop" + i;
            game.Named("fanDrop" + i).tag = "drop" + i;
            game.Named("tvDrop" + i).tag = "drop" + i;
        }

        game.Named("aquarium").tag = "aquarium";
        game.Tool("waterBottle", "waterbottle", false, "onCollisionBottleWithPlace");
        game.Extra("bottleplace", "aquariumScene", "bottleplace");
        game.Named("aquariumUpperPart").tag = "aquariumupper";
        // The upper part's collider starts disabled, even though the part is tagged.
        game.Find<Collider2D>("aquariumUpperPart").enabled = false;
        game.OnClick("tap", "tapPointerDown");
        // Each child of ScrollContentItems calls OnAquariumItemGirdClick with its own index.
        game.GridItems("OnAquariumItemGirdClick");
        game.OnClick("oKButton", "clickOkButton");

        // This tool uses all three events: enter calls onCollisionWithDustRemover, stay (drag
        // begins) calls onBeginDragDustRemover, and exit (drag ends) calls onEndDragDustRemover.
        game.Tool("dustRemover", "bloor", false, "onCollisionWithDustRemover", "onBeginDragDustRemover", "onEndDragDustRemover");
        // Two objects, dust1 and dust2, share the single tag dust.
        game.Extra("dust1", "fanScene", "dust");
        game.Extra("dust2", "fanScene", "dust");
        game.Extra("plant", "fanScene", "plant");
        game.Extra("wood", "fanScene", "wood");
        game.Named("fanWing").tag = "fanwing";
        game.Find<Button>("switchButton").enabled = false;
        game.OnClick("switchButton", "onClickSwitchButton");
        // Builds the green, yellow and purple wire ends and their twins inside wireJoiningPopup.
        game.Wires("wireJoiningPopup");
        game.Tool("whiteSwitch", "switchdrag", false, "onCollisionSwitchWithBoard");
        // The switch and its place both start with their colliders off.
        game.Find<Collider2D>("whiteSwitch").enabled = false;
        game.Named("whiteSwitchPlace").tag = "switchplace";
        game.Find<Collider2D>("whiteSwitchPlace").enabled = false;

        game.Tool("tvWires", "joinedtvwires", false, "onCollisionTvWires");
        game.Named("brokenWires").tag = "brokentvwires";
        game.Wires("tvwiresJoiningPopup");
        game.Named("tvScreen").tag = "tvscreen";
        game.Find<Button>("tvRemoteButton").enabled = false;
        game.OnClick("tvRemoteButton", "onClickRemoteButton");
        // firework gets a ParticleSystem added at load.
        game.Named("firework").AddComponent<ParticleSystem>();

        for (int i = 1; i <= 5; i++)
        {
            // For i = 1, Part1 is created tagged guitarpart and given an enabled listener calling
            // onCollisionWiresWithGuitar. An invisible target guitarpart1 is created next to it.
            game.Extra("Part" + i, "guitarScene", "guitarpart");
            game.Tool("Part" + i, null, true, "onCollisionWiresWithGuitar");
            game.Extra("guitarpart" + i, "guitarScene", "guitarpart" + i).GetComponent<Image>().enabled = false;
        }
        // finalGuitar, hidden above, also receives a set of three wires.
        game.Wires("finalGuitar");

        game.Into("aquariumScene", "aquariumBg", "drop1", "drop2", "drop3", "drop4", "drop5", "dustLayer1", "dustLayer2",
            "waterBottleEndPoint", "waterBottlePlacePoint", "waterBottleHandEndPoint", "waterBottleStartPoint", "tapEndPoint",
            "tapStartPoint", "aquariumHandEndPoint", "aquariumUpperPart", "aquariumUpperPosition", "waterLayer", "waterLayerEndPoint",
            "tanklayerEndPoint", "fishLeftEndPoint", "fishRightEndPoint", "itemImage", "ScrollContentItems", "ItemsEndPoints", "grid",
            "gridEndPoint", "gridStartPoint");
        game.Into("fanScene", "fanbg", "dustRemoverStartPoint", "dustRemoverEndPoint", "fanDrop1", "fanDrop2", "fanDrop3", "fanDrop4",
            "fanDrop5", "fandustlayer1", "fandustlayer2", "switchButton", "whiteSwitchPlace");
        // The Wires ends are already under the popup through Extra. Into adds the scene's own
        // greenWire, yellowWire and purpleWire.
        game.Into("wireJoiningPopup", "greenWire", "yellowWire", "purpleWire");
        game.Into("tvScene", "tvBg", "blackScreen", "brokenWires", "tvWiresStartPoint", "tvWiresEndPoint", "tvWireHandEndPoint", "tvDrop1",
            "tvDrop2", "tvDrop3", "tvDrop4", "tvDrop5", "tvRemoteStartPoint", "tvRemoteEndPoint", "tvRemoteButton", "woofieText");
        game.Into("tvwiresJoiningPopup", "tvGreenWire", "tvYellowWire", "tvPurpleWire");
        game.Into("guitarScene", "guitarMakingPopUp", "joiningGuitar", "guitarwire1", "guitarwire2", "guitarwire3", "guitarWireHandEndPoint");
    }

    static void WashRoom(Game game)
    {
        game.Hide("commodeButton", "basinButton", "bathTubButton", "welldoneScreen", "highFive", "congratulatinScreen",
            "comodeScene", "basinScene", "bathTubScene", "shower", "duster", "drillMachine", "gutterOpener", "dirtCleaner",
            "cleanBasinCap", "comodeDirt", "comodeArrow", "dirtyWater", "tubCollider", "tubPopUp", "pipePopUp", "CleaningPopUp",
            "basinDirtButton", "baisnCapPosition", "nailBasinPosition", "oKButton", "CurrentItem", "towelHand", "brokenTubHand",
            "basinDirtHand", "basinCapHand", "nailBasinHand", "nailToolHand", "tapHand", "gutterOpenerHand", "coverDirtHand");
        game.Prefab("loadingScreen");
        game.Prefab("bubble", "bubble");
        // Zero scale, as with the main menu's quitPopup, keeps germsPopup active but invisible.
        game.Named("germsPopup").transform.localScale = Vector3.zero;
        game.Tool("washRoomTowel", "bathroomtoweldrag", true, "onCollisionTowelWithHanger");
        game.Extra("bathroomtowelplace", tag: "bathroomtowelplace").GetComponent<Image>().enabled = false;
        game.OnClick("commodeButton", "onClickDamgedComode");
        game.OnClick("basinButton", "onClickDamgedBasin");
        game.OnClick("bathTubButton", "onClickDamgedTub");
        // The washroom's high-five method is onClickHifFive, spelled as the view names it.
        game.Ending("onClickOkButton", "onClickHifFive", "congratulatinScreen");
        game.Tool("shower", "shower", false, "onCollisionShowerWithDrops", "beginDragShower");
        game.Tool("duster", "duster", false, "onCollisionDusterWithTub", "dusterBeginDrag");

        // For i from 0 to 4, germsButton[i] calls onClickComodeGerms with no argument. insects[i]
        // calls germKillingDown with i + 1, so insects[0] passes 1 and insects[4] passes 5.
        for (int i = 0; i < 5; i++)
        {
            game.OnClick("germsButton[" + i + "]", "onClickComodeGerms");
            game.OnClick("insects[" + i + "]", "germKillingDown", i + 1);
        }
        game.Named("comodeDirt").tag = "comodedirt";
        game.Tool("gutterOpener", "gutteropener", false, "onCollisionGutterOpener");
        // gutterOpener is both a drag tool and a button, with separate methods for each.
        game.OnClick("gutterOpener", "onClickGutterOpener");
        game.Named("dirtyWater").tag = "dirtywater";
        // gutterWater gets an ActionManager that starts disabled.
        game.Named("gutterWater").AddComponent<ActionManager>().enabled = false;
        game.Tool("dirtCleaner", "dirtcleaner", false, "onCollisionWithDirtCleaner", "dirtCleanerBeginDrag");
        game.Named("coverDirt").tag = "coverdirt";

        game.OnClick("brokenPipeButton", "onClickBasinPipe");
        // Creates pipe1Piece to pipe3Piece, tagged pipe1 to pipe3 with enabled listeners, plus
        // invisible targets pipe1 to pipe3 with the same tags.
        game.Pairs("pipePopUp", "pipe", 3, "onCollisionWithPipes");
        game.OnClick("basinDirtButton", "onClickBasinDirtButton");
        game.Tool("nailTool", "nailtool", false, "onCollisionofNailTool", "nailToolBeginDrag", "nailToolEndDrag");
        game.Tool("basinNail", "basinnail", false, "onCollisionOfNails");
        game.Tool("cleanBasinCap", "cleanbasincap", false, "onCollisionOfCleanBasinCap");
        game.Named("baisnCapPosition").tag = "capposition";
        game.Find<Image>("baisnCapPosition").enabled = false;
        // From here on, the object is found by the name NailOriginalPoint. The Hide call at the
        // top ran while it still had its old name.
        game.Named("nailBasinPosition").name = "NailOriginalPoint";
        game.Named("basinDirt").tag = "basindirt";
        game.Tool("newTap", "tapcomes", false, "onCollisionWithTaps");
        game.Named("itemImage").tag = "originaltap";
        // itemImage is tagged originaltap, but its collider starts off.
        game.Find<Collider2D>("itemImage").enabled = false;
        // Each child of ScrollContentItems calls OntapGirdClick with its index.
        game.GridItems("OntapGirdClick");
        game.OnClick("oKButton", "onClickTapSelectedButton");

        for (int i = 1; i <= 5; i++)
        {
            game.Named("tubDrop" + i).tag = "drop" + i;
        }
        game.Named("tubCollider").tag = "tubcollider";
        game.Tool("towel", "towel", false, "onCollisionTowelWithBubbles", "towelBeginDrag");
        // The towel's listener and its collider both start disabled.
        game.Find<Collider2D>("towel").enabled = false;
        game.Find<Button>("brokenTubLayer").enabled = false;
        game.OnClick("brokenTubLayer", "onClickBrokenTub");
        game.Tool("drillMachine", "drillmachine", false, "onCollisionWithDrill", "drillBeginDrag", "drillEndDrag");
        for (int i = 1; i <= 4; i++)
        {
            // Four extra objects, tubcrack1 to tubcrack4, all tagged tubcrack. Pairs then adds
            // crack1Piece to crack4Piece and their crack targets.
            game.Extra("tubcrack" + i, "tubPopUp", "tubcrack");
        }
        game.Pairs("tubPopUp", "crack", 4, "onCollisionOfCracks");

        game.Into("bathTubScene", "tubBg", "drillMachineStartPoint", "drillMachineEndPoint", "grid", "gridStartPoint", "gridEndPoint",
            "tubDrop1", "tubDrop2", "tubDrop3", "tubDrop4", "tubDrop5", "tubDustLayer", "brokenTubLayer");
        game.Into("basinScene", "basinPipeHand", "brokenPipe", "brokenPipeButton", "pipeGridEndPoint", "tapGrid", "ScrollContentItems",
            "ItemsEndPoints", "nailToolEndPoint", "nailToolStartPoint", "basinNailEndPoint", "basinNailOriginalPoint", "basinCapEndPoint",
            "basinCapStartPoint", "basinCapHandEndPoint", "mainBasinDirt", "newTap", "newTapEndPoint", "tapHandEndPoint");
        game.Into("pipePopUp", "pipeGrid", "pipeGridStartPoint");
        game.Into("CleaningPopUp", "nailTool", "basinNail", "dirtyBasinCap", "basinDirt");
        game.Into("comodeScene", "germs", "germsButton", "germsPopup", "comodeUnderDirt", "gutterOpenerEndPoint", "gooseEndPoint",
            "gutterWater", "ClearWater", "coverDirt", "coverDirtHandEndPoint");
        // insectPositions also matches its indexed elements, such as insectPositions[0].
        game.Into("germsPopup", "insects", "insectPositions");
    }

    static void LivingRoom(Game game)
    {
        game.Hide("floorButton", "wallButton", "sofaButton", "welldoneScreen", "highFive", "congratulationScreen", "floorScene",
            "wallScene", "sofaScene", "tube", "hammer", "drillMachine", "gaugingTrowel", "greenBrush", "textureBrush", "wood1Hand",
            "leftWallArrow", "rightWallArrow", "cementedWall", "greenWall", "yellowWall", "sofaHand", "woodHand", "springHand",
            "springPopUp", "wireJoiningHand", "leftSofaSeat", "middleSofaSeat", "rightSofaSeat", "textureGrid", "designedGrid",
            "textureOkButton", "designedTextureOkButton", "designedArrow");
        // Deactivates nails[0] to nails[3] and nailArrows[0] to nailArrows[3], four each, as in
        // arrays.
        for (int i = 0; i < 4; i++)
        {
            game.Hide("nails[" + i + "]", "nailArrows[" + i + "]");
        }
        game.Prefab("loadingScreen");
        game.OnClick("floorButton", "onClickDamgedFloor");
        game.OnClick("wallButton", "onClickDamgedWall");
        game.OnClick("sofaButton", "onClickDamgedSofa");
        game.Ending("onclickWeldoneOkButton", "onClickHifFive", "congratulationScreen");

        game.Tool("tube", "tube", false, "onCollisionTubeWithFloor");
        foreach (string glue in new[] { "glue1", "glue2" })
        {
            game.Named(glue).tag = glue;
            // An alpha of 0 makes the glue transparent while the object stays active and tagged.
            game.Find<Image>(glue).color = new Color(1, 1, 1, 0);
        }
        for (int i = 1; i <= 2; i++)
        {
            // For i = 1, woodDrag1 is tagged wooddrag1 and its enter event calls
            // onCollisionWithWoodReplace1. The target woodreplace1 is invisible.
            game.Tool("woodDrag" + i, "wooddrag" + i, false, "onCollisionWithWoodReplace" + i);
            game.Extra("woodreplace" + i, "floorScene", "woodreplace" + i).GetComponent<Image>().enabled = false;
        }
        game.OnClick("hammer", "onClickHammerPointerDown");

        game.Tool("drillMachine", "drillmachine", false, "onCollisionWithDrillMachine", "drillBeginDrag", "drillEndDrag");
        game.Extra("leftwall", "wallScene", "leftwall");
        game.Extra("rightwall", "wallScene", "rightwall");
        game.Extra("wallcollider", "wallScene", "wallcollider");
        game.Tool("gaugingTrowel", "trowel", false, "onCollisionTrowelWithWall", "trowelBeginDrag", "trowelEndDrag");
        game.Tool("greenBrush", "greenbrush", false, "onCollisionGreenBrushWithWall", "greenBrushBeginDrag", "greenBrushEndDrag");
        game.Tool("textureBrush", "yellowbrush", false, "onCollisionWithYellowBrushWithWall", "textureBrushBeginDrag", "textureBrushEndDrag");

        foreach (string sofa in new[] { "LeftSofa", "RightSofa", "MiddleSofa" })
        {
            // Looks each sofa up with a lowercased first letter and then renames it. "LeftSofa"
            // finds leftSofa and renames it LeftSofa, which is the name Into matches below.
            game.Tool(sofa.Substring(0, 1).ToLower() + sofa.Substring(1), "sofa", true, "onCollisionWithSofaCollider").name = sofa;
        }
        game.Extra("sofacollider", "sofaScene", "sofacollider");
        game.Tool("sofaWood", "sofawood", false, "onCollisionOfWood", "sofaWoodBeginDrag");
        // sofaWood's collider starts off.
        game.Find<Collider2D>("sofaWood").enabled = false;
        for (int i = 0; i < 5; i++)
        {
            // All five springs call springPointerDown with no index, unlike GridItems.
            game.OnClick("sofaSprings[" + i + "]", "springPointerDown");
        }
        game.Wires("springPopUp");
        foreach (string seat in new[] { "left", "middle", "right" })
        {
            string tag = seat + "sofaseat";
            game.Tool(seat + "SofaSeat", tag, false, "onCollisionOf" + char.ToUpper(seat[0]) + seat.Substring(1) + "SofaSeat");
            game.Find<Collider2D>(seat + "SofaSeat").enabled = false;
            game.Extra(tag, "sofaScene", tag).GetComponent<Image>().enabled = false;
        }
        for (int i = 1; i <= 5; i++)
        {
            // For i = 1, texture1 is tagged button1texture under textureGrid. All five textures
            // share the enter method onCollisionWithTextures.
            game.Extra("texture" + i, "textureGrid", "button" + i + "texture");
            game.Tool("texture" + i, null, true, "onCollisionWithTextures");
        }
        game.Extra("patchtexture", "sofaScene", "patchtexture").GetComponent<Image>().enabled = false;
        game.OnClick("textureOkButton", "onClickTextureButton");
        game.Extra("designedTexture", "designedGrid", "designedbuttontexture");
        game.Tool("designedTexture", null, true, "onCollisionWithdesignedTextures");
        game.Extra("designedpatch", "sofaScene", "designedpatch").GetComponent<Image>().enabled = false;
        game.OnClick("designedTextureOkButton", "onClickDesignedButton");

        game.Into("floorScene", "tubeStartPoint", "tubeEndPoint", "glue1", "glue2", "woodDrag1", "woodDrag2", "woodStartPoint", "woodEndPoint",
            "wood1HandEndPoint", "hammerStartPoint", "hammerEndPoint", "hammerEndPositions");
        game.Into("wallScene", "drillStartPoint", "drillEndPoint", "brushEndPoint");
        // LeftSofa, RightSofa and MiddleSofa match here only because of the renaming above.
        game.Into("sofaScene", "sofaHandEndPoint", "LeftSofa", "RightSofa", "MiddleSofa", "sofaEndPoint", "sofaWood", "extraSprings",
            "sofaSeatHand", "sofaSeatEndPoint", "sofaSeatHandEndPoint", "gridEndPoint", "gridStartPoint", "sofaSprings",
            "wireJoiningHandEndPoint");
        game.Into("springPopUp", "springWire1", "springWire2", "springWire3");
    }

    static void Pool(Game game)
    {
        // Pool has no well-done screen, which is why Ending receives a null OK method.
        game.Hide("highFive", "congratulationScreen", "paintBrushTick", "sweeperTick", "dirtHangerTick", "foamTick", "wall1Arrow",
            "wall2Arrow", "water1Arrow", "water2Arrow", "newsArrow", "canArrow", "bottleArrow", "bagArrow", "boxArrow",
            "dustbinArrow", "dirt1Arrow", "dirt2Arrow", "waterLayer");
        // The ParticleSystem is added before the object becomes a prefab.
        game.Named("dustParticles").AddComponent<ParticleSystem>();
        game.Prefab("dustParticles");
        game.Ending(null, "onClickHighFive", "congratulationScreen");
        // The paint brush's listener is enabled from the start.
        game.Tool("paintBrush", "paintbrush", true, "onCollisionWithPaintBrush", "brushBeginDrag", "brushEndDrag");
        game.Named("brokenLeftWall").tag = "brokenleftwall";
        game.Named("brokenRightWall").tag = "brokenrightwall";
        game.Tool("sweeperBrush", "sweeperbrush", false, "onCollisionWithSweeperBrush", "sweeperBrushBeginDrag", "sweeperBrushEndDrag");
        game.Named("waterPatch1").tag = "waterpatch1";
        game.Named("waterPatch2").tag = "waterpatch2";
        game.Tool("dirtHanger", "dirthanger", false, "checkCollisionOfDirtHanger", "dirtHangerBeginDrag");
        // Each entry is "object:tag". The entry "bottle:bottledirt" gives the object bottle the
        // tag bottledirt.
        foreach (string litter in new[] { "newsPaper:news", "can:can", "bottle:bottledirt", "bag:bag", "box:box" })
        {
            GameObject piece = game.Named(litter.Split(':')[0]);
            piece.tag = litter.Split(':')[1];
            piece.GetComponent<Collider2D>().enabled = false;
            // DestroyImmediate removes the Rigidbody2D at once rather than at the end of the
            // frame, after the collider has been disabled.
            Object.DestroyImmediate(piece.GetComponent<Rigidbody2D>());
        }
        game.Named("dustBin").tag = "dustbin";
        game.Find<Collider2D>("dustBin").enabled = false;
        game.Tool("spunch", "foam", false, "onCollisionfoamWithDirt", "foamBegingDrag", "foamEndDrag");
        game.Find<Collider2D>("spunch").enabled = false;
        // Each of the three tools gets an ActionManager that starts disabled.
        foreach (string tool in new[] { "sweeperBrush", "dirtHanger", "spunch" })
        {
            game.Named(tool).AddComponent<ActionManager>().enabled = false;
        }
        for (int i = 1; i <= 2; i++)
        {
            // poolDirt1 and poolDirt2 are tagged pooldirt1 and pooldirt2, and their colliders
            // start off.
            game.Named("poolDirt" + i).tag = "pooldirt" + i;
            game.Find<Collider2D>("poolDirt" + i).enabled = false;
        }
        game.OnClick("waterPipe", "pipePointerDown");
    }

    /// <summary>The level's end: the well-done screen's OK, the high five, and the congratulation screen's button.</summary>
    void Ending(string okMethod, string highFiveMethod, string congratulationScreen)
    {
        // With a null okMethod, no OK button is parented or wired; Pool relies on this.
        if (okMethod != null)
        {
            // As a child of welldoneScreen, the button is inactive in the hierarchy whenever the
            // screen is deactivated.
            Named("weldoneOkButton").transform.SetParent(Named("welldoneScreen").transform);
            OnClick("weldoneOkButton", okMethod);
        }
        OnClick("highFive", highFiveMethod);
        // The button is created under the screen whose name is passed, so each scene's own
        // spelling reaches it. Every scene wires the button to onClickCongratulationButton.
        Extra("congratulationButton", congratulationScreen);
        OnClick("congratulationButton", "onClickCongratulationButton");
    }

    /// <summary>The grid's items call the view's method with their index.</summary>
    void GridItems(string method)
    {
        Transform items = Named("ScrollContentItems").transform;
        for (int i = 0; i < items.childCount; i++)
        {
            // Each child gets a new Button and is wired by its name. The index i is boxed into the
            // argument array at each call, so every item keeps its own position. The third child
            // passes 2.
            items.GetChild(i).gameObject.AddComponent<Button>();
            OnClick(items.GetChild(i).name, method, i);
        }
    }

    /// <summary>Pieces tagged prefix1..prefixN (named ...Piece, with a listener) and the places with the same tags.</summary>
    void Pairs(string parent, string prefix, int count, string enter)
    {
        // For the prefix crack and i = 2, this creates crack2Piece tagged crack2, whose enabled
        // listener calls the enter method. Tool's null tag keeps crack2. It also creates an
        // invisible target crack2 with the same tag.
        for (int i = 1; i <= count; i++)
        {
            Extra(prefix + i + "Piece", parent, prefix + i);
            Tool(prefix + i + "Piece", null, true, enter);
            Extra(prefix + i, parent, prefix + i).GetComponent<Image>().enabled = false;
        }
    }

    /// <summary>Three wires to join in the popup: each colour's end, with a listener, and its twin.</summary>
    void Wires(string popup)
    {
        // For Green, this creates popup.greenwire tagged greenwire, whose enabled listener calls
        // onCollisionGreenWithGreen. It also creates popup.greenwireTwin with the same tag and no
        // listener.
        foreach (string colour in new[] { "Green", "Yellow", "Purple" })
        {
            string tag = colour.ToLower() + "wire";
            Extra(popup + "." + tag, popup, tag);
            Tool(popup + "." + tag, null, true, "onCollision" + colour + "With" + colour);
            Extra(popup + "." + tag + "Twin", popup, tag);
        }
    }

    /// <summary>The objects (a whole array, by the field's name) sit in the sub-scene or popup that holds them
    /// in the Unity scene, where they are, so they are hidden while it is.</summary>
    void Into(string container, params string[] names)
    {
        // Moves only objects parented directly to the canvas whose name equals an entry or starts
        // with the entry plus "[". "insects" therefore moves insects[3] but not insectsBox.
        // Objects Extra already placed under a parent stay where they are.
        Transform parent = Named(container).transform;
        foreach (GameObject obj in Engine.Objects().Where(o => o.transform.parent == canvas.transform
            && names.Any(name => o.name == name || o.name.StartsWith(name + "["))))
        {
            obj.transform.SetParent(parent);
        }
    }

    void Hide(params string[] names)
    {
        foreach (string name in names)
        {
            Named(name).SetActive(false);
        }
    }

    /// <summary>An object the scene holds beside the view's fields, under the canvas or the parent named.</summary>
    GameObject Extra(string name, string parent = null, string tag = "Untagged")
    {
        // The tag defaults to Unity's built-in Untagged. Without a parent, the object stays
        // wherever NewObject puts it.
        GameObject obj = NewObject(name);
        obj.tag = tag;
        if (parent != null)
        {
            obj.transform.SetParent(Named(parent).transform);
        }
        return obj;
    }

    /// <summary>The field's object is a prefab, kept out of the scene until it is instantiated.</summary>
    void Prefab(string name, string tag = "Untagged")
    {
        GameObject prefab = Named(name);
        prefab.tag = tag;
        // The tag is set before MakePrefab, so the prefab carries it.
        Engine.MakePrefab(prefab);
    }

    /// <summary>A tool or piece the player drags: tagged, with an ApplicatorListener whose events call
    /// the view's methods (enter: a contact or a rubbing frame, stay: drag begins, exit: drag ends).</summary>
    GameObject Tool(string name, string tag, bool enabled, string enter, string stay = null, string exit = null)
    {
        GameObject obj = Named(name);
        // A null tag keeps the current tag. Pairs, Wires and the guitar parts rely on this to keep
        // the tag Extra gave them.
        obj.tag = tag ?? obj.tag;
        ApplicatorListener listener = obj.AddComponent<ApplicatorListener>();
        // With enabled false, the listener component starts disabled, so its events do not fire
        // until it is enabled.
        listener.enabled = enabled;
        // Missing method names give empty events rather than null fields.
        listener.onEnterCollider = Event(enter);
        listener.onStayingCollider = Event(stay);
        listener.onExitCollider = Event(exit);
        return obj;
    }

    /// <summary>The parent's children are pieces with that tag, each with an enabled listener.</summary>
    void Pieces(string parent, string tag, string enter)
    {
        Transform pieces = Named(parent).transform;
        for (int i = 0; i < pieces.childCount; i++)
        {
            GameObject piece = pieces.GetChild(i).gameObject;
            // The collider is added before Tool attaches the listener.
            piece.AddComponent<BoxCollider2D>();
            Tool(piece.name, tag, true, enter);
        }
    }

    Button.ButtonClickedEvent Event(string method)
    {
        Button.ButtonClickedEvent clicked = new Button.ButtonClickedEvent();
        if (method != null)
        {
            // The lambda captures method, so each event calls only the method it was built for. A
            // null method leaves the event with no listener.
            clicked.AddListener(() => Engine.Call(view, method));
        }
        return clicked;
    }

    /// <summary>The object's button calls the view's method, as the scene's persistent listener does.</summary>
    void OnClick(string obj, string method, params object[] arguments)
    {
        // Each call captures its own obj, method and arguments, so several listeners on one button
        // each keep their own method.
        Find<Button>(obj).onClick.AddListener(() => Engine.Call(view, method, arguments));
    }
}
