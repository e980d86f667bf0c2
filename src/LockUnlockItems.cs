using UnityEngine;

/// <summary>
/// A decoration's data, as DataProvider makes it, and the component on each dress-up item, which
/// takes its state from the data item at the same position.
/// </summary>
public class LockUnlockItems : BaseItem {

	public GameObject lockIcon;

	public LockUnlockItems(string id, string name, string imageName, int coinPrice, bool isLocked) : base(id, name, imageName, coinPrice, isLocked) {
	}

	public void makeClone(ref LockUnlockItems item) {
		id = item.id;
		name = item.name;
		imageName = item.imageName;
		coinPrice = item.coinPrice;
		isLocked = item.isLocked;
	}

	public void applyUIChanges() {
		lockIcon.SetActive (isLocked);
	}

}
