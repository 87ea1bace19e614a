/*
 * Groups analysis results into applications according to the folders their files sit in. File
 * paths are split into segments and built into a tree, and each result is attached to the node
 * whose full path matches its file path. The tree is then collapsed into named clusters. Clusters
 * whose children have no children of their own are collected as applications, with one folder
 * entry per child.
 */
using OBNOZO.Engine.PortableSerializer.Comparison;
using OBNOZO.Sdk.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBNOZO.Engine.Compare
{
    public class ApplicationIdentifier
    {
        public ApplicationIdentifier()
        {
            
        }

        internal List<ComparableApplication> BuildApplications(List<ComparableAnalysisResult> results)
        {
            List<ComparableApplication> applications = new List<ComparableApplication>();

            // Both separators are accepted and empty segments are dropped, so "C:\a\\b" and
            // "C:/a/b" give the same segments.
            var tree = new Tree<string>("root",results.Select(
                r=>r.FilePath.Split(new char[]{'\\', '/'}, StringSplitOptions.RemoveEmptyEntries)
                ));
            addResultToTree(tree, results,string.Empty);
            var clusters = Cluster(tree);


            List<ApplicationIdentifier.FolderWithResults> apps = new List<ApplicationIdentifier.FolderWithResults>();
            findApps(clusters, apps);

           

            return applications;
        }

        /// <summary>
        /// A cluster qualifies when every subcluster is a leaf: app with leaf subclusters v1 and v2
        /// yields one entry named app with folders v1 and v2. The recursion goes on into the
        /// subclusters either way.
        /// </summary>
        private void findApps(List<Cluster> clusters, List<ApplicationIdentifier.FolderWithResults> apps)
        {
            if (clusters == null)
                return;
            FolderWithResults fs;
            foreach (var c in clusters)
            {
                try
                {
                    if (c.SubClusters != null)
                    {
                        bool append = true;
                        foreach (var f in c.SubClusters)
                        {
                            if (f.SubClusters != null && f.SubClusters.Any())
                                append = false;
                        }

                        if (append)
                        {
                            fs = new FolderWithResults();
                            fs.Name = c.Name;
                            foreach (var ff in c.SubClusters)
                            {
                                // A subcluster with no results makes First throw; the empty catch
                                // then skips that whole cluster, but the recursion below still
                                // runs.
                                fs.Results.Add(new FolderResult(ff.Name, ff.Results.First()));
                            }
                            apps.Add(fs);
                        }
                    }
                }
                catch { }

                findApps(c.SubClusters, apps);
            }
        }

        public class FolderWithResults
        {
            public string Name { get;set;}
            public List<FolderResult> Results { get; set; }
            public FolderWithResults()
            {
                Results = new List<FolderResult>();
            }
        }
        public class FolderResult
        {
            public FolderResult(string folderName, ComparableAnalysisResult comparableAnalysisResult)
            {
                FolderName = folderName;
                _result = comparableAnalysisResult;
            }

            private ComparableAnalysisResult _result;

            public string FolderName { get; set; }
        }

        /// <summary>
        /// Walks down chains of single-child nodes without results, so shared prefixes such as
        /// drive and parent folders don't become clusters. Each child then becomes a cluster built
        /// recursively. When that yields exactly one subcluster, the subcluster replaces the child
        /// and takes the joined name, so appA over a lone release gives "appA\release".
        /// </summary>
        private List<Cluster> Cluster(Tree<string> tree)
        {
            List<Cluster> clusters = new List<Cluster>();
            
            bool cont = false;
            var curNode  = tree;
            while (!cont)
            {
                if(curNode.Count() != 1)
                    cont = true;
                else if(curNode.ContainedResults.Any())
                    cont = true;
                else
                {
                    curNode = curNode.First();
                }
            }


            if (curNode.Any())
            {
                foreach (var c in curNode)
                {
                    Cluster cluster = new Cluster() { Name = c.Value, Results = c.ContainedResults };
                    if (c.Any())
                    {
                        cluster.SubClusters = Cluster(c);
                        if (cluster.SubClusters.Count() == 1)
                        {
                            cluster = cluster.SubClusters.First();
                            cluster.Name = c.Value + "\\" + cluster.Name;
                        }
                    }
                    clusters.Add(cluster);
                }
            }
            else
            {
                // A node with no children after the walk becomes a single cluster holding its own
                // results.
                var cluster = new Cluster() { Name = curNode.Value, Results = curNode.ContainedResults };
                clusters.Add(cluster);
            }

            return clusters;
        }


        /// <summary>
        /// A full path is the parent path, a backslash and the segment, with no leading separator
        /// at the top level. A node collects every result whose normalized file path equals its
        /// full path, compared ignoring case.
        /// </summary>
        private void addResultToTree(Tree<string> t, List<ComparableAnalysisResult> results, string path)
        {
            foreach (var s in t)
            {
                if (path != string.Empty)
                {
                    s.FullPath = path + @"\" + s.Value;
                }
                else
                {
                    s.FullPath = s.Value;
                }
                    
                foreach (var r in results)
                {
                    if (s.FullPath.Equals(DirectoryHelper.NormalizePath(r.FilePath), StringComparison.InvariantCultureIgnoreCase))
                    {
                        s.ContainedResults.Add(r);
                    }
                }
                addResultToTree(s,results,s.FullPath);
            }
        }
    }
}
