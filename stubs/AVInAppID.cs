// Stand-in for the phone plugin's purchase id type, named only by Delegates.cs.
public enum AVInAppID {
}
