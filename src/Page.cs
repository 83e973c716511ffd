/// <summary>
/// The how-to-play pages; MAX sizes HowToPlayBoard's page table.
/// </summary>
public enum Page
{
	PAGE1,
	PAGE2,
	PAGE3,
	PAGE4,
	PAGE5,
	MAX
}
