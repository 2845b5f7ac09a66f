// The host's part: the engine starts the store's GameObject, and the game's shop calls the scripts.
using UnityEngine;

new GameObject().AddComponent<InappController>();
Debug.Log("Store initialized: " + InappController.IsInitialized());

InappController.Buy(InappController.gem_200);
InappController.Buy("com.example.unknown");

InappController.RestorePurchases();
Application.platform = RuntimePlatform.IPhonePlayer;
InappController.RestorePurchases();

IndexController hero = new GameObject().AddComponent<IndexController>();
hero.index = 2;
Debug.Log("Hero at index " + hero.index + ": " + GameManager.nameHero[hero.index]);
Debug.Log("Coins: " + GameManager.totalCoin + ", gems: " + GameManager.totalGem);
