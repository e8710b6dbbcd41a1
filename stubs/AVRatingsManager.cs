// Stand-in for the phone's store-rating plugin: it only prints that the store's rating dialog was asked for.
public class AVRatingsManager {
	public static readonly AVRatingsManager Manager = new AVRatingsManager();

	public void AskToRate() {
		System.Console.WriteLine("store rating dialog asked for");
	}
}
