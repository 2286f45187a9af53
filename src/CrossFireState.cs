public enum CrossFireState
{
	NO_CrossFire,
	CrossFire
}
