namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	using Ralsanex.Protocol.Design.Sui;
	using System.Collections;
	
	/// <summary>
	/// Permet de parcourir en mode test la disposition des menus.
	/// </summary>
	public class PageLayoutTestIterator : IPageLayoutIterator
	{
		private TopFolder m_topFolderDlg;
		private IEnumerator m_myEnumerator;
		private bool m_bStillElementInTheList;
		private Hashtable m_pageLayoutDisplay;
		private ArrayList m_PagePriorityMap = new ArrayList();
		private ArrayList m_arCurrentPagesAvailable = new ArrayList();

		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="pageLayoutMap">Liste d'entier disposanr ordonnes des differentes menus.</param>
		/// <param name="topFolderDlg">TopFolder de l'interface.</param>
		public PageLayoutTestIterator(ArrayList pageLayoutMap, TopFolder topFolderDlg)
		{
			// The pairing table has to be filled before GetElement is called. Its keys and values
			// are page type numbers taken as they stand.
			this.fillPageLayoutDisplay();
			this.m_PagePriorityMap = pageLayoutMap;
			this.m_topFolderDlg = topFolderDlg;
			this.m_myEnumerator =this.m_PagePriorityMap.GetEnumerator();
			this.m_myEnumerator.Reset();
			this.m_bStillElementInTheList = this.m_myEnumerator.MoveNext();
			bool bFind = false;
			// This skips priority entries that have no activated path, so that after construction
			// the enumerator stands on the first showable page, or the iteration is already over.
			while(!bFind && this.m_bStillElementInTheList) 
			{
				int pageType = (int)m_myEnumerator.Current;
				this.m_arCurrentPagesAvailable = this.getFirstActivatedPath(pageType);
				bFind = (0 != m_arCurrentPagesAvailable.Count);
				if(!bFind)
				{
					this.m_bStillElementInTheList = this.m_myEnumerator.MoveNext();
				}
			}	
		}

		#region IPageLayoutIterator Members

		/// <summary>
		/// Obtention du element courant de l'iterartion.
		/// </summary>
		/// <returns>Element courant de l'iteration.</returns>
		public ArrayList GetElement()
		{
			ArrayList elementList = new ArrayList();
			if (!this.m_bStillElementInTheList)
			{
				// A null return means the iteration is over. The caller must check for it, as it
				// differs from an empty list.
				return null;
			}
			int currentPageCommonType = (int)this.m_myEnumerator.Current;
			int pageType=currentPageCommonType;
			this.m_arCurrentPagesAvailable = this.getFirstActivatedPath(currentPageCommonType);
			PageIdentifier toElementIdentifier = null;
			if (this.m_arCurrentPagesAvailable.Count>0)
			{
				toElementIdentifier = (PageIdentifier)this.m_arCurrentPagesAvailable[0];
				elementList.Add(toElementIdentifier);
			}
			if (null != toElementIdentifier && this.m_pageLayoutDisplay.ContainsKey(toElementIdentifier.PageType))
			{
				int pageTypeID =(int) this.m_pageLayoutDisplay[toElementIdentifier.PageType];
				// A secondary that is not in the priority list, or that was already used and
				// overwritten with -1, gets no pairing, and the default companion is added below
				// instead.
				if (this.m_PagePriorityMap.Contains(pageTypeID))
				{
					this.m_arCurrentPagesAvailable = this.getFirstActivatedPath(pageTypeID);
					try
					{
						if(this.m_arCurrentPagesAvailable.Count>0)
						{

							elementList.Add(this.m_arCurrentPagesAvailable[0]);
						}
					}
					catch(System.ArgumentOutOfRangeException)
					{
						// il n y a pas de page a afficher meme ds le panneau secondaire. on ne fait rien et on continue.
					}
					this.m_myEnumerator.Reset();
					//la page secondaire est deja conque il ne faut plus l afficher.
					this.m_PagePriorityMap[this.m_PagePriorityMap.IndexOf(pageTypeID)]= (CommonPageType)(-1);
					// The list changed through its indexer, so the old enumerator is no longer
					// valid. A fresh one is taken and moved forward until it stands on the main
					// page again, so MoveNext carries on from that page.
					this.m_myEnumerator = m_PagePriorityMap.GetEnumerator();
					this.m_myEnumerator.Reset();
					bool bFind = false;
					while(!bFind && this.m_myEnumerator.MoveNext()) 
					{
						bFind = (pageType == (int)this.m_myEnumerator.Current);
					}
				}
			}

			// When only one page was found, a companion is still added so the caller always
			// receives a pair: type 0 as the default, or -1 when the inventory reports a page size
			// of zero. If no main page was found at all, the list stays empty.
			if (elementList.Count == 1) // il faut mettre le current associe comme deuxieme element a la liste.
			{

				toElementIdentifier = new PageIdentifier();
				toElementIdentifier.PageType=0;
				toElementIdentifier.PagePath = string.Empty;
				if (PageInventory.Instance().GetPageSize(currentPageCommonType) ==  0)
				{
					toElementIdentifier.PageType=-1;
					toElementIdentifier.PagePath = string.Empty;
				}

				elementList.Add(toElementIdentifier);
			}
			return elementList;
		}

		/// <summary>
		/// Itere sur le prochain element.
		/// </summary>
		/// <returns>False si on ne peut pas iterer.</returns>
		public bool MoveNext() 
		{
			if (this.m_bStillElementInTheList) // on peut iterer
			{
				bool bFind = false;
				// Moves past the current entry, then skips any entries that have no activated
				// path, in the same way as the constructor.
				this.m_bStillElementInTheList = m_myEnumerator.MoveNext();
				while(!bFind && this.m_bStillElementInTheList) 
				{
					int pageType = (int)m_myEnumerator.Current;
					this.m_arCurrentPagesAvailable = getFirstActivatedPath(pageType);
					bFind = (0 != m_arCurrentPagesAvailable.Count);
					if(!bFind)
					{
						this.m_bStillElementInTheList = this.m_myEnumerator.MoveNext();
					}
				}

			}
			return (this.m_bStillElementInTheList);
		}
		
		
		/// <summary>
		/// Position l'iterateur sur le premier element.
		/// </summary>
		public void Reset()
		{
			// Unlike the constructor, this does not skip pages that have no activated path, and
			// the -1 marks written into the priority list stay in place.
			this.m_myEnumerator.Reset();
			this.m_bStillElementInTheList = this.m_myEnumerator.MoveNext();
		}

		#endregion

		/// <summary>
		/// Retourne le PageIdentifier de la page le plus activee corrspondant a la pageType.
		/// Il faut tenir compte du cas ou pageType est du meme exactement du type de la page courante.
		/// dans ce cas on retourne la page courante.
		/// </summary>
		/// <param name="pageType">identifie la page a rechecher.</param>
		/// <returns>liste des chemins access (de profondeur 1) pour cette page.</returns>
		public ArrayList GetActivatedPath(int  pageType)
		{
			ArrayList arPagesIdentifiers = new ArrayList();
			
			// The cached list is reused only if its first entry has the requested type. Otherwise
			// the cache is cleared and rebuilt, and all activated paths are gathered, not just the
			// first one.
			if (null != this.m_arCurrentPagesAvailable &&this.m_arCurrentPagesAvailable.Count != 0)
			{
				PageIdentifier pageId = (PageIdentifier)this.m_arCurrentPagesAvailable[0];

				if (pageId.PageType == pageType)
				{
					// The cached list itself is returned, not a copy, so a later Clear on the
					// cache also empties what the caller holds.
					arPagesIdentifiers = this.m_arCurrentPagesAvailable;
				}
			}

			if(arPagesIdentifiers.Count == 0)
			{
				this.m_arCurrentPagesAvailable.Clear();
				ArrayList ar;
				PagesAvailableContainer pagesAvailableContainer = this.m_topFolderDlg.PagesAvailable;
				if (null != pagesAvailableContainer)
				{
					ar = pagesAvailableContainer.GetPathAvailableInfo(pageType);
					for (int index = 0; index < ar.Count; index++)
					{
						PageIdentifier pageId = (PageIdentifier)ar[index];
						if (pageId.ActivatePath)
						{
							bool bActivated;
							PageIdentifier pageIdentifier = new PageIdentifier();
							pageIdentifier.PageType = pageType;
							pageIdentifier.PagePath = pageId.PagePath;
							bActivated = PageInventory.Instance().IsPageActivated(this.m_topFolderDlg, pageIdentifier);
							if (bActivated)
							{
								arPagesIdentifiers.Add(pageIdentifier);
							}
						}
					}
				}
			}
			return arPagesIdentifiers;
		}

		/// <summary>
		/// Recherche le premier chemin active pour la page de type pageType.
		/// </summary>
		/// <param name="pageType">type de la page a examiner</param>
		/// <returns>Tableau des PageIdentifier pour cette page.</returns>
		protected ArrayList getFirstActivatedPath(int pageType)
		{
			// Only the first activated path is kept. A null reference during the lookup gives back
			// whatever was gathered so far, which is at most one entry and usually none.
			ArrayList arPagesIdentifiers = new ArrayList();
			try
			{
				ArrayList ar;
				PagesAvailableContainer pagesAvailableContainer = this.m_topFolderDlg.PagesAvailable;
				if (null != pagesAvailableContainer)
				{
					ar = pagesAvailableContainer.GetPathAvailableInfo(pageType);
					for (int index = 0; index < ar.Count; index++)
					{
						PageIdentifier pageId = (PageIdentifier)ar[index];
						if (pageId.ActivatePath)
						{
							bool bActivated;
							PageIdentifier pageIdentifier = new PageIdentifier();
							pageIdentifier.PageType = pageType;
							pageIdentifier.PagePath = pageId.PagePath;
							bActivated = PageInventoryBase.Instance().IsPageActivated(this.m_topFolderDlg, pageIdentifier);
							if (bActivated)
							{
								arPagesIdentifiers.Add(pageIdentifier);
								break;
							}
						}
					}
				}

				return arPagesIdentifiers;
			}
			catch(System.NullReferenceException)
			{
				return arPagesIdentifiers;
			}
		}

		/// <summary>
		/// Rempli la table de correspondance entre une page principale et son priorite associee.
		/// </summary>
		private void fillPageLayoutDisplay()
		{
			this.m_pageLayoutDisplay = new Hashtable();

			this.m_pageLayoutDisplay.Add(10002, 10003);
			this.m_pageLayoutDisplay.Add(10004, 10005);
			this.m_pageLayoutDisplay.Add(10006, 10007);
			this.m_pageLayoutDisplay.Add(10008, 10009);
			this.m_pageLayoutDisplay.Add(10010, 10011);
			this.m_pageLayoutDisplay.Add(10012, 10013);
			this.m_pageLayoutDisplay.Add(10014, 10015);
			this.m_pageLayoutDisplay.Add(10016, 10017);
			this.m_pageLayoutDisplay.Add(10018, 10019);
			this.m_pageLayoutDisplay.Add(10020, 10021);
			this.m_pageLayoutDisplay.Add(10022, 10023);
			this.m_pageLayoutDisplay.Add(10024, 10025);
			this.m_pageLayoutDisplay.Add(10026, 10027);
			this.m_pageLayoutDisplay.Add(10028, 10029);
			this.m_pageLayoutDisplay.Add(10030, 10031);
			this.m_pageLayoutDisplay.Add(10032, 10035);
			this.m_pageLayoutDisplay.Add(10033, 10034);
			this.m_pageLayoutDisplay.Add(10036, 10037);
			this.m_pageLayoutDisplay.Add(10038, 10039);
			this.m_pageLayoutDisplay.Add(10041, 10042);
			this.m_pageLayoutDisplay.Add(10043, 10044);
			this.m_pageLayoutDisplay.Add(10045, 10046);
			this.m_pageLayoutDisplay.Add(10047, 10048);
			this.m_pageLayoutDisplay.Add(10049, 10050);
			this.m_pageLayoutDisplay.Add(10051, 10052);
			this.m_pageLayoutDisplay.Add(10053, 10054);
			this.m_pageLayoutDisplay.Add(10055, 10056);
		}
	}
}
