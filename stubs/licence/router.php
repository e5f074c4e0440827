<?php
/*
 * Stand-in for the maker's licence and activation server (/_activation/check.php,
 * /_activation/activate.php), which the licence classes (LicenseActivator) and the premium
 * add-ons ask. No licence is sold here, so it refuses every activation and check: HTTP 403 with
 * what was asked.
 *   php -S 127.0.0.1:PORT stubs/licence/router.php
 */

$path = parse_url($_SERVER['REQUEST_URI'], PHP_URL_PATH);
header('Content-Type: text/plain; charset=UTF-8');
if ($path !== '/_activation/check.php' && $path !== '/_activation/activate.php') {
    http_response_code(404);
    echo "not found\n";
    exit;
}
http_response_code(403);
echo 'refused: ' . basename($path, '.php') . ' of ' . (isset($_POST['product']) ? $_POST['product'] : (isset($_POST['type']) ? $_POST['type'] : 'a product'))
    . ": this licence server holds no licence\n";
