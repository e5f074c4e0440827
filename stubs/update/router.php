<?php
/*
 * Stand-in for the maker's update server, which the operator client's update check asks
 * (UpdateManager, UpdateSearcher): it serves the installers of a folder (php -S's document root,
 * RENNOVO_UPDATE_DIR in .ci/run; files named NAME-VERSION.exe, .msi or .zip) and, as update.xml,
 * the newest of them:
 *   <update version="VERSION" file="NAME-VERSION.exe" size="BYTES"><changelog>RTF</changelog></update>
 * the changelog from NAME-VERSION.rtf beside it when there is one; version 0.0.0.0 and no file
 * when the folder holds no installer.
 *   php -S 127.0.0.1:8120 -t FOLDER stubs/update/router.php
 */

$folder = $_SERVER['DOCUMENT_ROOT'];
if (parse_url($_SERVER['REQUEST_URI'], PHP_URL_PATH) !== '/update.xml')
    return false;

$newest = null;
$version = '0.0.0.0';
foreach (scandir($folder) as $name)
    if (preg_match('/-(\d+(?:\.\d+){1,3})\.(exe|msi|zip)$/i', $name, $match) && version_compare($match[1], $version, '>')) {
        $newest = $name;
        $version = $match[1];
    }
header('Content-Type: text/xml; charset=UTF-8');
if ($newest === null) {
    echo '<update version="0.0.0.0" file=""/>';
    exit;
}
echo '<update version="' . $version . '" file="' . htmlspecialchars(rawurlencode($newest), ENT_QUOTES | ENT_XML1) . '" size="' . filesize($folder . '/' . $newest) . '">';
$changelog = $folder . '/' . preg_replace('/\.[^.]+$/', '.rtf', $newest);
if (is_file($changelog))
    echo '<changelog>' . htmlspecialchars(file_get_contents($changelog), ENT_QUOTES | ENT_XML1) . '</changelog>';
echo '</update>';
